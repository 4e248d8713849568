using UnityEngine;

/// <summary>
/// Flags attribute lets values combine with bitwise OR; Default is zero so it means no flags.
/// </summary>
[System.Flags]
public enum PropertyKeyFrameFlags{
	//The value defined in the key will be ignored
		Default = 0,
		//need rescan of manager on start
		RescanOnStart = 1 << 0,
		//the value used as start value will be taken from the current value of the property
		ValueStartFromProperty = 1 << 1,
}
