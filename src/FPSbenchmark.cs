using UnityEngine;

/**
 * Very Simple FPS benchmarking
 * Creates button in bottom left corner that displays current FPS
 * Not a known FPS benchmark, but quick to do and gives indicator of performance.
 * */

public class FPSbenchmark : MonoBehaviour {
	private float lastInterval;
	private int frames = 0;
	private float fps;
	private float timeNow;
	private float updateInterval = 0.3f; //interval between fps updates

	void Start() {
		lastInterval = Time.realtimeSinceStartup;
		frames = 0;
	}

	void OnGUI() {
		GUI.Button(new Rect(10,Screen.height-20, 90, 20), "FPS: " + fps.ToString("f2"));
	}

	void Update() {
		++frames;
		timeNow = Time.realtimeSinceStartup;

		// Averages over at least 0.3 s of real time, so the shown value changes about three times
		// a second and ignores timeScale.
		if(timeNow > lastInterval + updateInterval) {
			// E.g. 18 frames over 0.31 s gives about 58.06 FPS.
			fps = frames / (timeNow - lastInterval);
			frames = 0;
			lastInterval = timeNow;
		}
	}
}
