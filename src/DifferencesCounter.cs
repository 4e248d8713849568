/*
 * Shows a countdown in a child TextMesh that FindDifferences sets and decreases through events.
 * Start subscribes only if FindDifferences.Instance already exists at that point.
 */
using UnityEngine;

public class DifferencesCounter : MonoBehaviour {
	
	int counter = 0;
	TextMesh text;

	// Use this for initialization
	void Start () {

	text = gameObject.GetComponentInChildren<TextMesh>();
	
	if(FindDifferences.Instance != null) {
		
		FindDifferences.Instance.CounterSet += new FindDifferences.CounterSetEventHandler(CounterSetEventListener);
		FindDifferences.Instance.CounterDecrease += new FindDifferences.CounterDecreaseEventHandler(CounterDecreaseEventListener);
		
	}
	
}

	void CounterDecreaseEventListener() {
		
	// Pre-decrement, so a count of 5 shows 4 after one decrease event.
	text.text = (--counter).ToString();
		
	}

	void CounterSetEventListener(int i) {

		counter = i;
		text.text = counter.ToString();

	}
		
}
