using System.Collections;
using UnityEngine;

public class ScreenPuzzle2 : MonoBehaviour
{
    public GameObject[] showOnSuccess;

    protected bool _started = false;
    protected GameObject[] _piecesList;

    protected virtual IEnumerator createPuzzle()
    {
        yield break;
    }

    protected void hidePieces()
    {
    }

    protected void showPieces()
    {
    }

    protected void createPieces()
    {
    }

    protected virtual void placeUnresolvedPieces()
    {
    }

    protected void PuzzleDragEventHandler(InputPhase inputPhase, BrodcastCollider brodcastCollider)
    {
    }

    protected virtual void onPieceSuccessMoveEnd(GameObject item)
    {
    }

    protected bool checkGameSuccess()
    {
        return false;
    }

    protected void onGameSuccess()
    {
    }

    protected void FireEventSingleDone()
    {
    }

    public virtual void reset()
    {
    }
}
