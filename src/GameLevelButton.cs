using UnityEngine;

/// <summary>
/// A level button of a level-choice scene: released, it asks the SceneLoader for its game scene.
/// </summary>
[RequireComponent(typeof(BrodcastCollider))]
public class GameLevelButton : MonoBehaviour {
	public string gameScene;

	void Start () {
		GetComponent<BrodcastCollider>().Input += new BrodcastCollider.InputEventHandler(ClickListener);
	}

	void ClickListener(InputPhase inputPhase, BrodcastCollider brodcastCollider) {
		if(inputPhase == InputPhase.InputEnded) {
			SceneLoader.Instance.LoadGameScene(gameScene);
		}
	}
}
