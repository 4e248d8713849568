using UnityEngine;


public class onguitest : MonoBehaviour {

    private int level;
	
    // Use this for initialization
	void Start () {
                
	}
	
	// Update is called once per frame
	void Update () {
        
	}

    /// <summary>
    /// Debug button that moves to the next scene by index.
    /// </summary>
    void OnGUI()
    {
        if (GUI.Button(new Rect(10, 70, 50, 30), "Click")) {
            // Indices 0 to 8 are cycled; from 8 the next value, 9, wraps back to scene 0.
            level = Application.loadedLevel + 1;
            if (level < 9) {
                Application.LoadLevel(level);
            } else {
                Application.LoadLevel(0);
            }
        }
    }
    
}
