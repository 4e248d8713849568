/*
 * Fill-the-gaps puzzle built on ScreenPuzzle2. It gathers every object tagged puzzlePiece and
 * hides the pieces and any placeholders. After a frame it creates and shows the pieces, gives each
 * a gap placeholder at its correct spot, and tweens each piece to a distinct random anchor tagged
 * unsolvedPuzzleAnchor. A correctly placed piece hides along with its placeholder, and reset
 * brings undraggable pieces back to their starting positions.
 */
using UnityEngine;
using System.Collections;

public class FillTheGaps : ScreenPuzzle2 {
	
	public GameObject gapPiece;
	
	public FillTheGaps() {}
	
	protected override IEnumerator createPuzzle() {
		
		_started = true;
		
		// here i have to do magic, i should find every prefab with puzzlepiece script on it...
		// so i just take every object with tag "puzzlePiece"..
		
		_piecesList = GameObject.FindGameObjectsWithTag("puzzlePiece");
		
		hidePieces();
		hidePlaceholders();
		
		// Yields once, so creation continues on the next frame after the hide calls.
		yield return new WaitForEndOfFrame();
		
		createPieces();
		showPieces();
		
		createPlaceholders();
		
		placeUnresolvedPieces();
	}
	
	
	protected override void placeUnresolvedPieces() {
		
		GameObject[] anchors = GameObject.FindGameObjectsWithTag("unsolvedPuzzleAnchor");
		
		int piecesCount = _piecesList.Length;
		// Partial Fisher-Yates shuffle: each piece takes a random slot below i, and that slot is
		// refilled with anchor i, so no anchor is reused. With 3 pieces, piece 2 takes slot 0 or
		// 1; piece 1 takes slot 0; piece 0 gets what is then in slot 0, since Range(0, 0) returns
		// 0. There must be at least as many anchors as pieces.
		int i = piecesCount;
		while (i > 0) {
			
			i--;
			
			int r = UnityEngine.Random.Range(0, i);
			
			GameObject item = _piecesList[i];
			
			PuzzlePiece itemController = item.GetComponentInChildren<PuzzlePiece>();
			
			itemController.startingPosition = anchors[r].transform.position;
			itemController.startingScale = item.transform.localScale;
			
			Hashtable ht = new Hashtable();
			
			ht.Add("position", itemController.startingPosition);
			ht.Add("time", 0.5f);
			ht.Add("delay", 0.1f);
			
			iTween.MoveTo(item, ht);
			
			// swap item
			anchors[r] = anchors[i];
		}
		
	}
	
	private void hidePlaceholders() {
		
		foreach (GameObject item in _piecesList) {

			PuzzlePiece itemController = item.GetComponentInChildren<PuzzlePiece>();
			
			if (itemController.placeholder != null) {
				
				itemController.placeholder.transform.renderer.enabled = false;
				
			}
			
		}
		
	}
	
	private void createPlaceholders() {

		foreach (GameObject item in _piecesList) {

			PuzzlePiece itemController = item.GetComponentInChildren<PuzzlePiece>();

			// Placeholders are instantiated only once; later calls just show the existing ones
			// again.
			if (itemController.placeholder == null) {
				
				GameObject newPiece = Instantiate(gapPiece) as GameObject;
				// The placeholder sits 50 units further along z than the piece's correct position,
				// at the piece's correct scale.
				newPiece.transform.position = new Vector3(itemController.correctPosition.x, itemController.correctPosition.y, itemController.correctPosition.z + 50f);
				newPiece.transform.localScale = itemController.correctScale;
				
				itemController.placeholder = newPiece;
				
			} else {
				
				itemController.placeholder.transform.renderer.enabled = true;
				
			}
			
		}
		
	}

	protected override void onPieceSuccessMoveEnd(GameObject item) {
		
		PuzzlePiece itemController = item.GetComponentInChildren<PuzzlePiece>();
		
		if (itemController.placeholder) {
			
			itemController.placeholder.transform.renderer.enabled = false;
		}
		
		// The piece itself is hidden too, then the method either finishes the game or reports a
		// single placement.
		item.transform.renderer.enabled = false;
		
		// if all pieces are in correct place and game is success, than call predefined event
		if(checkGameSuccess()) onGameSuccess();
		else FireEventSingleDone();
	}	
	
	public override void reset() {
		
		foreach (GameObject item in _piecesList) {
			
			PuzzlePiece itemController = item.GetComponentInChildren<PuzzlePiece>();
			if (itemController.placeholder != null) {
				
				itemController.placeholder.transform.renderer.enabled = true;
				
			}
			
			BrodcastCollider bCc = item.GetComponentInChildren<BrodcastCollider>();
			
			// Only pieces whose Drag is off are shown, subscribed again and tweened back, so
			// pieces that are still draggable keep their single existing handler.
			if (!bCc.Drag) {
				
				item.renderer.enabled = true;
				bCc.Input += new BrodcastCollider.InputEventHandler(PuzzleDragEventHandler);
				bCc.Drag = true;
		
				Hashtable ht = new Hashtable();
				
				ht.Add("position", itemController.startingPosition);
				ht.Add("time", 0.5f);
				
				iTween.MoveTo(item, ht);
				
			}
			
			
		}
		
		// Objects revealed on success are hidden again.
		foreach (GameObject item in showOnSuccess) {
			
			item.gameObject.SetActive(false);
			
		}
		
	}

}
