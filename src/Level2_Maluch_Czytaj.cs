/// <summary>
/// Sets only the narration text, with a plain spaced dash and no marks, and assigns no _timeline.
/// </summary>
public class Level2_Maluch_Czytaj : NarrationData {
    public Level2_Maluch_Czytaj(){

    }
    public override void init () {
        _text = "Owca na to jej odpowie:\n– To ja pytam jak twe zdrowie! Dawno nie widziałam cię!\nI dodaje krótkie:\nbeeeeee";
    }
}
