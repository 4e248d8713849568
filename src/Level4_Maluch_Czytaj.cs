/// <summary>
/// Sets _text to a two-line passage and never assigns _timeline.
/// </summary>
public class Level4_Maluch_Czytaj : NarrationData {
    public Level4_Maluch_Czytaj()
    {

    }

    public override void init() {
        _text = @"– Oj, naprawdę nie jest źle... – wybeczała owca:
beeeeee";
	}
}
