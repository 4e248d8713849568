/// <summary>
/// Supplies a two-line passage and one _timeline list whose eight values match its eight
/// whitespace-separated words, including the final 'beeeeee'.
/// </summary>
public class Level4_Maluch_Sluchaj : NarrationData {
    public Level4_Maluch_Sluchaj()
    {

    }

    public override void init() {
        _text = @"–*Oj, naprawdę nie jest źle... –*wybeczała owca:
beeeeee";
        _timeline = new System.Collections.Generic.Dictionary<int,System.Collections.Generic.List<float>>{{0,new System.Collections.Generic.List<float>{0.828f,0.721f,0.239f,0.103f,0.767f,0.688f,0.566f,0.842f}}};
	}
}
