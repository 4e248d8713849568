/// <summary>
/// Sets only _text, the sheep's reassuring line and its bleat, with no timeline.
/// </summary>
public class Level6_Maluch_Czytaj : NarrationData
{
    public Level6_Maluch_Czytaj() { }

    public override void init()
    {
        _text = "– Wszystko dobrze. Nie martw się... – uspokaja owca:\nbeeeeee";

    }

}
