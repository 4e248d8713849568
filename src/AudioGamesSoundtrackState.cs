/// <summary>
/// The stored state of a soundtrack's mute switch: ON means the switch is on and the music silent.
/// </summary>
public enum AudioGamesSoundtrackState
{
    OFF,
    ON
}
