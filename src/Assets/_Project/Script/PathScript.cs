/*
 * Draws an editor gizmo for a path made from this object's child transforms, rebuilding the path
 * list on every draw.
 */
using System.Collections.Generic;
using UnityEngine;

public class PathScript : MonoBehaviour {

    public List<Transform> path;
    public Color rayColor = Color.white;
    void OnDrawGizmos() {
        Gizmos.color = rayColor;
        // GetComponentsInChildren also returns this object's own transform and every deeper
        // descendant, parents before their children; the root is skipped below.
        Transform[] pathTransforms = GetComponentsInChildren<Transform>();
        path = new List<Transform>();
        for (int i = 0; i < pathTransforms.Length; i++) {
            if (pathTransforms[i] != transform) {
                path.Add(pathTransforms[i]);
            }
        }
        for (int i = 0; i < path.Count; i++) {
            Vector3 position = path[i].position;
            // Lines join consecutive points and a sphere marks every point after the first. For
            // children A, B and C this draws lines A–B and B–C and spheres at B and C.
            if (i > 0) {
                Vector3 previous = path[i - 1].position;
                Gizmos.DrawLine(previous, position);
                Gizmos.DrawWireSphere(position, 0.7f);
            }
        }
    }
}
