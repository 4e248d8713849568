/*
 * Checks which InputPhase events a BrodcastCollider raises, logged by the handler the constructor
 * attaches to one button at 300, 300; dragging off and back gives focus off and on, and a release
 * away from it yields no InputEnded.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class InputTests : HostTest
{
    private readonly List<InputPhase> phases = new List<InputPhase>();
    private readonly BrodcastCollider b;

    public InputTests()
    {
        MainCamera();
        b = Button("B", 300, 300);
        b.Input += (phase, sender) => phases.Add(phase);
    }

    [Fact]
    public void PressFocusAndReleaseRules()
    {
        Press(b);
        Host.Move(10, 10);
        Host.Frame();
        Host.Move(300, 300);
        Host.Frame();
        Release();
        Assert.Equal(new[] { InputPhase.InputBegan, InputPhase.InputFocusOff, InputPhase.InputFocusOn, InputPhase.InputEnded }, phases);
        phases.Clear();
        Press(b);
        Host.Move(10, 10);
        Host.Frame();
        Release();
        Assert.Equal(new[] { InputPhase.InputBegan, InputPhase.InputFocusOff }, phases);
        phases.Clear();
        // A tap that starts elsewhere, one covered by a nearer collider at z -10, and one on a
        // deactivated button must raise nothing.
        Host.Tap(10, 10);
        var front = Button("Front", 300, 300);
        front.transform.position = new Vector3(300, 300, -10);
        Tap(b);
        front.gameObject.SetActive(false);
        b.gameObject.SetActive(false);
        Tap(b);
        Assert.Empty(phases);
    }
}
