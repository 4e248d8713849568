/*
 * Holds per-piece state: grid indices, drag start, solved position, drag flag and two linked
 * objects.
 */
using UnityEngine;

public class PuzzlePiece : MonoBehaviour {
	
	public byte rowPosition;
	public byte columnPosition;
	public Vector3 startingPosition;
	public Vector3 startingScale;
	public Vector3 correctPosition;
	public Vector3 correctScale;
	public bool active;
	public GameObject placeholder;
	public GameObject unresolvedAnchor;
}
