/*
 * Turns the rendered screen into a swap puzzle. Chosen objects are hidden, the frame is captured
 * into rows × columns textured pieces placed over their own pixels, and the pieces are shuffled.
 * The player then drags one piece at a time onto another to swap their positions. Each piece's
 * PuzzlePiece holds its solved position and drag flag, and BrodcastCollider input events route to
 * the drag handlers. When every piece is back in its solved position, the pieces and their
 * textures are destroyed and the hidden objects are shown again.
 */
using UnityEngine;
using System.Collections;

internal class ScreenPuzzle : MonoBehaviour {
	
	public int rows;
	public int columns;
	public GameObject[] objectsToHide;
	public Camera camera;
	public GameObject[] objectsToExclude;
	public GameObject puzzlePiece;
	
	private bool _started = false;
	private GameObject[] _piecesList;
	
	private void Update() {
		// _started is set on the coroutine's first line, which runs synchronously inside
		// StartCoroutine, so the puzzle is built only once.
		if(!_started){
			StartCoroutine(createPuzzle());
		}
	}
	
	
	private IEnumerator createPuzzle() {
		_started = true;
		
		foreach(GameObject objectToExclude in objectsToExclude) {
			objectToExclude.gameObject.SetActive(false);
		}
		
		// Piece creation
		yield return new WaitForEndOfFrame();
		
		// ReadPixels below copies from the frame rendered after the excluded objects were switched
		// off, which is why the wait comes before it.
		_piecesList = new GameObject[columns * rows];
		// Integer division, e.g. 1024×768 with 4 columns and 3 rows gives 256×256 pieces; any
		// leftover pixels are not captured.
		int pieceWidth = Screen.width / columns;
		int pieceHeight = Screen.height / rows;
		
		// To simplify the logic
		float halfPieceWidth = pieceWidth / 2;
		float halfPieceHeight = pieceHeight / 2;
		
		int startPosX = 0;
		int startPosY = 0;
		
		byte position = 0;
		// The world-space span between the screen origin and one piece's pixel extent, at the same
		// depth, becomes each piece's world scale.
		Vector3 scale0 = camera.ScreenToWorldPoint(new Vector3(0f,0f,4000f));
		Vector3 scale1 = camera.ScreenToWorldPoint (new Vector3(pieceWidth,pieceHeight, 4000f));
		float scaleX = scale1.x-scale0.x;
		float scaleY = scale1.y-scale0.y;
		
		// we convert the screenshot into a mosaic
		for(byte i = 0; i < rows; i++) {
			for(byte j = 0; j < columns; j++) {
				Texture2D puzzleTexture = new Texture2D(pieceWidth, pieceHeight, TextureFormat.RGB24, false);
				
				// Screen and ReadPixels coordinates both start at the bottom-left, so pieces fill
				// row by row from the bottom and each sits over the pixels it copied.
				puzzleTexture.ReadPixels(new Rect(startPosX, startPosY, pieceWidth, pieceHeight), 0, 0);
				puzzleTexture.Apply();
				
				GameObject piece = (GameObject)Instantiate(puzzlePiece);
				piece.transform.position = camera.ScreenToWorldPoint(new Vector3(startPosX + halfPieceWidth, startPosY + halfPieceHeight, 4000f));
				PuzzlePiece puzzlePieceScript = piece.GetComponentInChildren<PuzzlePiece>();
				puzzlePieceScript.renderer.material.mainTexture = puzzleTexture;
				puzzlePieceScript.renderer.material.shader = Shader.Find("2D/Zbuf/UnlitAlpha");
				piece.transform.localScale = new Vector3(scaleX, scaleY, 0f);
				_piecesList[position++] = piece;
				startPosX += pieceWidth;
			}
			
			startPosX = 0;
			startPosY += pieceHeight;
		}
		
		foreach(GameObject piece in _piecesList) {
			piece.renderer.enabled = true;
			piece.transform.rotation = Quaternion.Euler(0f,-180f,0f);
			
			BrodcastCollider colliderScript = piece.GetComponentInChildren<BrodcastCollider>();
			
			colliderScript.Input += PuzzleDragEventHandler;
			
			// We add the puzzle handling
			PuzzlePiece puzzlePieceScript = piece.GetComponentInChildren<PuzzlePiece>();
			puzzlePieceScript.active = false;
			// Recorded before shuffling, this grid position is what checkGameSuccess compares
			// against.
			puzzlePieceScript.correctPosition = new Vector3(piece.transform.position.x, piece.transform.position.y, piece.transform.position.z);
		}
		
		// we shuffle the pieces
		while(checkGameSuccess()) {
			shufflePositions();
		}
		
		foreach(GameObject objectToExclude in objectsToExclude) {
			objectToExclude.gameObject.SetActive(true);
		}
		
		foreach(GameObject objectToHide in objectsToHide) {
			objectToHide.gameObject.SetActive(false);
		}
	}
	
	private void PuzzleDragEventHandler(InputPhase inputPhase, BrodcastCollider brodcastCollider)
	{
		// we get the corresponding puzzle Piece
		GameObject piece = brodcastCollider.gameObject;
		
		// Other input phases are ignored.
		switch (inputPhase)
		{
		case InputPhase.InputBegan:
			startDragPiece(piece);
			break;

		case InputPhase.InputEnded:
			stopDragPiece(piece);
			break;
		}
		
	}
	
	private void startDragPiece(GameObject item) {
		
		// Only one piece may be active, so a new press while another is held does nothing.
		if(findActivePiece() == null) {
			
			PuzzlePiece puzzlePieceScript = item.GetComponentInChildren<PuzzlePiece>();
			puzzlePieceScript.active = true;
			puzzlePieceScript.startingPosition = new Vector3(item.transform.position.x, item.transform.position.y, item.transform.position.z);
			
			// We lift the piece
			item.transform.position = new Vector3(item.transform.position.x, item.transform.position.y, item.transform.position.z -400f);
		}
	}
	
	private void stopDragPiece(GameObject item) {
		PuzzlePiece puzzlePieceScript = item.GetComponentInChildren<PuzzlePiece>();
		if(puzzlePieceScript.active) {
			// We check the last position
			GameObject closest = item;
			// Starting from the distance to the piece's own start slot means that if no other
			// piece is nearer, closest stays item and the two assignments below return it to its
			// start.
			float minDistance = Vector3.Distance(puzzlePieceScript.startingPosition, item.transform.position);
			float distance = 0f;
			
			foreach(GameObject piece in _piecesList) {
				
				if(piece != item) {
					distance = Vector3.Distance(piece.transform.position, item.transform.position);
					if(distance < minDistance) {
						closest = piece;
						minDistance = distance;
					}
				}
			}
			
			// we swap it
			item.transform.position = new Vector3(closest.transform.position.x,
			                                      closest.transform.position.y, closest.transform.position.z);
			// This must come after the first assignment: when closest is item, it overwrites the
			// lifted position with the start.
			closest.transform.position = new Vector3(puzzlePieceScript.startingPosition.x, puzzlePieceScript.startingPosition.y, puzzlePieceScript.startingPosition.z);

			puzzlePieceScript.active = false;
			
			// we check if that's a success
			if(checkGameSuccess()) {
				onGameSuccess();
			}
		}
	}
	
	private bool checkGameSuccess(){
		
		// Exact equality works because positions are only ever copied between pieces. One
		// misplaced piece makes the result false, and an empty list gives true.
		bool success = true;
		
		foreach(GameObject piece in _piecesList) {
			PuzzlePiece puzzlePieceScript = piece.GetComponentInChildren<PuzzlePiece>();
			success &= Vector3.Distance(puzzlePieceScript.correctPosition, piece.transform.position) == 0f;
		} 
	
		return success;
	}
	
	private GameObject findActivePiece() {
		foreach(GameObject piece in _piecesList) {
			PuzzlePiece puzzlePieceScript = piece.GetComponentInChildren<PuzzlePiece>();
			if(puzzlePieceScript.active) {
				return piece;
			}
		}
		
		return null;
	}
	
	private void shufflePositions() {
		
		Vector3[] availablePositions = new Vector3[_piecesList.Length];
		
		for(int i =0; i < _piecesList.Length; i++) {
			availablePositions[i] = _piecesList[i].transform.position;
		}
		
		// Walks i down from the last index. Piece i takes a random stored position j below i, and
		// slot j is refilled with position i so it can still be drawn. E.g. with positions
		// [A,B,C]: at i=2, j=0 gives piece 2 A and leaves [C,B]; at i=1, j=0 gives piece 1 C; at
		// i=0, Random.Range(0,0) returns 0, so piece 0 gets B.
		for(int i = _piecesList.Length; i > 0;) {
			i--;
			
			int j = Random.Range(0,i);
			
			_piecesList[i].transform.position = availablePositions[j];
			availablePositions[j] = availablePositions[i];
		}
	}
	
	private void onGameSuccess() {
		// remove all listeners to the objects
		foreach(GameObject piece in _piecesList) {
			BrodcastCollider colliderScript = piece.GetComponentInChildren<BrodcastCollider>();
			
			colliderScript.Input -= PuzzleDragEventHandler;
			
			// The piece's own texture and material copy go with it.
			PuzzlePiece puzzlePieceScript = piece.GetComponentInChildren<PuzzlePiece>();
			Destroy(puzzlePieceScript.renderer.material.mainTexture);
			Destroy(puzzlePieceScript.renderer.material);
			Destroy(piece);
		}
		// Shows again the objects that were hidden when the puzzle was built.
		foreach(GameObject objectToHide in objectsToHide) {
			objectToHide.gameObject.SetActive(true);
		}
	}

}
