/// <summary>
/// Sets only _text, the cow's puzzled reply offering a flax brew and ending in a moo, with no
/// timeline.
/// </summary>
public class Level7_Maluch_Czytaj : NarrationData
{
    public Level7_Maluch_Czytaj() { }

    public override void init()
    {
        _text = "Krowa drapie się po głowie.\n– Słuchaj tego, co ci powiem. Coś mi tutaj nie pasuje.\nChore gardło? Dobrze czuję? Zaraz zrobię napar z lnu i przyniosę ci go:\nmuuuuuu";

    }

}
