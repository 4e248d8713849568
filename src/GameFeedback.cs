using UnityEngine;

/// <summary>
/// The feedback of a game scene: the game raises FireEmmiter when it is won, and the scene's
/// FeedbackEmmiter plays its particles.
/// </summary>
public class GameFeedback : MonoBehaviour {
	private static GameFeedback instance;

	/// <summary>
	/// Looked up in the loaded scene when asked, so that a FeedbackEmmiter finds it from its own
	/// Awake whichever Awake runs first.
	/// </summary>
	public static GameFeedback Instance {
		get {
			if(!instance) {
				GameFeedback[] found = (GameFeedback[])FindObjectsOfType(typeof(GameFeedback));
				instance = found.Length > 0 ? found[0] : null;
			}
			return instance;
		}
	}

	public delegate void FireEmmiterEventHandler();
	public event FireEmmiterEventHandler FireEmmiter;

	public void Fire() {
		if(FireEmmiter != null) {
			FireEmmiter();
		}
	}
}
