/// <summary>
/// Sets only the narration text, the same string as Level3_Maluch_Sluchaj's, and assigns no
/// _timeline.
/// </summary>
public class Level3_Maluch_Czytaj : NarrationData {
    public Level3_Maluch_Czytaj(){

    }
    public override void init () {
        _text = "–*Czuję się dość dobrze, raczej... Lecz ty dzisiaj brzmisz inaczej.\nCzy na pewno jesteś zdrowa? –*mówi z troską w głosie krowa,\nłóżko ścieląc już do snu i dorzuca swoje:\nmuuuuuu";
    }
}
