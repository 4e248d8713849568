/*
 * On Start, replaces the text of the first TextMesh on this object or its children with
 * SimpleTextsSource's lookup of that text.
 */
using UnityEngine;

public class TextMeshInitializer : MonoBehaviour {



	// Use this for initialization
	void Start () {
        TextMesh component = gameObject.GetComponentInChildren<TextMesh>();
        if (component != null) { 
            component.text = SimpleTextsSource.getTextById(component.text);
        }

        

	}
}
