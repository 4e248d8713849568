using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The game of the DiffGames scenes: every DifferencePiece starts hidden; a tap on one not yet
/// found shows it with its pair (the pieces sharing its pairId) and counts down, and the last
/// pair found wins.
/// </summary>
public class FindDifferences : MonoBehaviour {
	public static FindDifferences Instance;

	public delegate void CounterSetEventHandler(int counter);
	public delegate void CounterDecreaseEventHandler();
	public event CounterSetEventHandler CounterSet;
	public event CounterDecreaseEventHandler CounterDecrease;

	private DifferencePiece[] pieces;
	private int pairsLeft;
	private bool counterSet;

	void Awake() {
		Instance = this;
	}

	void Start () {
		pieces = (DifferencePiece[])FindObjectsOfType(typeof(DifferencePiece));
		List<byte> pairIds = new List<byte>();
		foreach(DifferencePiece piece in pieces) {
			piece.hide();
			piece.GetComponent<BrodcastCollider>().Input += new BrodcastCollider.InputEventHandler(PieceInput);
			if(!pairIds.Contains(piece.pairId)) {
				pairIds.Add(piece.pairId);
			}
		}
		pairsLeft = pairIds.Count;
	}

	/// <summary>
	/// DifferencesCounter listens from its Start, so the number of pairs is told on the first
	/// frame, after every Start.
	/// </summary>
	void Update() {
		if(!counterSet) {
			counterSet = true;
			if(CounterSet != null) {
				CounterSet(pairsLeft);
			}
		}
	}

	private void PieceInput(InputPhase inputPhase, BrodcastCollider brodcastCollider) {
		DifferencePiece tapped = brodcastCollider.GetComponent<DifferencePiece>();
		if(inputPhase != InputPhase.InputBegan || tapped.found) {
			return;
		}
		foreach(DifferencePiece piece in pieces) {
			if(piece.pairId == tapped.pairId) {
				piece.show();
			}
		}
		pairsLeft--;
		if(CounterDecrease != null) {
			CounterDecrease();
		}
		if(pairsLeft == 0) {
			GameFeedback.Instance.Fire();
		}
	}
}
