/*
 * Draws editor gizmo lines between consecutive child transforms. GetComponentsInChildren returns
 * this object's own transform first.
 */
using UnityEngine;

public class PathShow : MonoBehaviour {

    public Transform[] AllPaths;
    public Color GizmoColor;
    void OnDrawGizmos()
    {
        AllPaths = GetComponentsInChildren<Transform>();
        for (int i = 0; i < AllPaths.Length; i++)
        {
            if (i > 1 && AllPaths[i] != transform)
            {
                Gizmos.DrawLine(AllPaths[i - 1].position,AllPaths[i].position);
            } 
        }
    }
}
