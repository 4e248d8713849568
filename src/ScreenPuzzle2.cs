using System.Collections;
using UnityEngine;

/// <summary>
/// The base of the drag-and-place puzzles (FillTheGaps): each piece of _piecesList is dragged
/// from its starting position; let go on its correct place it settles there, elsewhere it goes
/// back.
/// </summary>
public abstract class ScreenPuzzle2 : MonoBehaviour {
	public GameObject[] showOnSuccess;

	protected bool _started = false;
	protected GameObject[] _piecesList;

	void Update() {
		if(!_started) {
			StartCoroutine(createPuzzle());
		}
	}

	/// <summary>
	/// Sets _started first, then builds the puzzle.
	/// </summary>
	protected abstract IEnumerator createPuzzle();

	protected void hidePieces() {
		foreach(GameObject item in _piecesList) {
			item.renderer.enabled = false;
		}
	}

	protected void showPieces() {
		foreach(GameObject item in _piecesList) {
			item.renderer.enabled = true;
		}
	}

	/// <summary>
	/// Where each piece stands now is its correct place.
	/// </summary>
	protected void createPieces() {
		foreach(GameObject item in _piecesList) {
			PuzzlePiece itemController = item.GetComponentInChildren<PuzzlePiece>();
			itemController.correctPosition = item.transform.position;
			itemController.correctScale = item.transform.localScale;

			BrodcastCollider bCc = item.GetComponentInChildren<BrodcastCollider>();
			bCc.Input += new BrodcastCollider.InputEventHandler(PuzzleDragEventHandler);
			bCc.Drag = true;
		}
	}

	protected abstract void placeUnresolvedPieces();

	/// <summary>
	/// A piece let go with its centre within its own size of its correct position (pieces are unit
	/// quads scaled to their size) moves there; it stops listening and dragging at once, so it
	/// cannot be caught during the move. Let go elsewhere, it moves back.
	/// </summary>
	protected void PuzzleDragEventHandler(InputPhase inputPhase, BrodcastCollider brodcastCollider) {
		if(inputPhase != InputPhase.InputEnded) {
			return;
		}
		GameObject item = brodcastCollider.gameObject;
		PuzzlePiece itemController = item.GetComponentInChildren<PuzzlePiece>();
		Vector3 offset = item.transform.position - itemController.correctPosition;

		Hashtable ht = new Hashtable();
		ht.Add("time", 0.5f);
		if(Mathf.Abs(offset.x) < itemController.correctScale.x / 2 && Mathf.Abs(offset.y) < itemController.correctScale.y / 2) {
			brodcastCollider.Input -= new BrodcastCollider.InputEventHandler(PuzzleDragEventHandler);
			brodcastCollider.Drag = false;
			ht.Add("position", itemController.correctPosition);
			ht.Add("oncomplete", "onPieceSuccessMoveEnd");
			ht.Add("oncompletetarget", gameObject);
			ht.Add("oncompleteparams", item);
		}
		else {
			ht.Add("position", itemController.startingPosition);
		}
		iTween.MoveTo(item, ht);
	}

	protected abstract void onPieceSuccessMoveEnd(GameObject item);

	/// <summary>
	/// Every piece at its correct position, give or take the rounding of the move's last step.
	/// </summary>
	protected bool checkGameSuccess() {
		foreach(GameObject item in _piecesList) {
			if(Vector3.Distance(item.transform.position, item.GetComponentInChildren<PuzzlePiece>().correctPosition) > 0.01f) {
				return false;
			}
		}
		return true;
	}

	protected void onGameSuccess() {
		foreach(GameObject item in showOnSuccess) {
			item.SetActive(true);
		}
		GameFeedback.Instance.Fire();
	}

	/// <summary>
	/// A placed piece's sound.
	/// </summary>
	protected void FireEventSingleDone() {
		audio.Play();
	}

	public abstract void reset();
}
