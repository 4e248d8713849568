/*
 * Empty component, added in Unity's Add Component menu under Animation2D/Animate.
 */
using UnityEngine;

[AddComponentMenu("Animation2D/Animate")]
public class Animate : MonoBehaviour {
}
