// Stand-ins for the ad SDKs (not their code): no ad is shown and nothing goes to the network. Each
// call prints one line naming its ad unit.
using UnityEngine;

public enum MoPubAdPosition { TopLeft }

public static class MoPubAds
{
	public static string _bannerAdUnitId = "banner", _interstitialOnGpEndId = "interstitial-gp-end",
		_interstitialOnExit = "interstitial-exit", _interstitialOnSelectionId = "interstitial-selection", _interstitialOnVideo = "reward-video";
	static string banner;

	static void Say (string call, string adUnit) { Debug.Log ("[ads] " + call + " " + adUnit); }
	public static void initBanner (string adUnit, MoPubAdPosition position) { banner = adUnit; Say ("initBanner", adUnit + " " + position); }
	public static void showBanner () { Say ("showBanner", banner); }
	public static void hideBanner () { Say ("hideBanner", banner); }
	public static void loadAd (string adUnit) { Say ("loadAd", adUnit); }
	public static void showAd (string adUnit) { Say ("showAd", adUnit); }
	public static void initializeRewardVideo (string adUnit) { Say ("initializeRewardVideo", adUnit); }
	public static void requestRewardVideo (string adUnit) { Say ("requestRewardVideo", adUnit); }
	public static void showRewardVideo (string adUnit) { Say ("showRewardVideo", adUnit); }
}

/// <summary>The cross-promotion icon: its link stays empty while no ad server has answered.</summary>
public class MiniADdIcon_script : MonoBehaviour
{
	public static string miniicon_url = "";
}

namespace GssAdSdk
{
	public abstract class GSSNetworkHandlerDelegate : MonoBehaviour
	{
		public abstract void NetworkCallSuccess (string data);
		public abstract void NetworkCallFailure (string errorMsg);
	}

	public class NetworkHandler
	{
		public readonly GSSNetworkHandlerDelegate receiver;
		public NetworkHandler (GSSNetworkHandlerDelegate receiver) { this.receiver = receiver; }
	}

	public static class TenlogixAds
	{
		public const int ScreenOrientation_Landscape = 0;
		public static bool tenlogixAdsSdk_initialized;
		public static string package, title, version;

		/// <summary>Keeps the settings; no ad server can be reached, so the handler hears a failure.</summary>
		public static void setConfig (bool testMode, string packageName, string appName, string appVersion, NetworkHandler handler, int orientation)
		{
			package = packageName;
			title = appName;
			version = appVersion;
			Debug.Log ("[ads] setConfig " + packageName);
			handler.receiver.NetworkCallFailure ("no ad server can be reached");
		}

		public static void init (string data)
		{
			tenlogixAdsSdk_initialized = true;
			Debug.Log ("[ads] init " + (data ?? "without data"));
		}
	}
}
