using UnityEngine;

// Holds the State of a Touch as InputPhas
public enum InputPhase {

	InputBegan,
	InputEnded,
	/// <summary>
	/// Input phases come in pairs; Began/Ended and the focus on/off values each bracket one
	/// interaction.
	/// </summary>
	InputFocusOn,  	// A Finger (Panel, Drag, Dragdrop, Uitableview) is currently Focused on
	InputFocusOff,	
	FocusOn,		// Component has Focus via DragdropComponents at least
	FocusOff,

}
