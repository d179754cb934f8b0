using UnityEngine;

/// <summary>
/// The excavator's paint choice, read by shift: false paints it blue, true red.
/// </summary>
public class excavatorselectionscript : MonoBehaviour {

	public static bool selection;
}
