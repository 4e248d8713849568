/*
 * Sets the cow's reply without markers and one 29-value list: the 28 values from
 * Level7_Maluch_CzytamyRazem for "Krowa" through "go:", followed by 1.807 for the final "muuuuuu".
 */
using System.Collections.Generic;

public class Level7_Maluch_Sluchaj : NarrationData
{
    public Level7_Maluch_Sluchaj() { }

    public override void init()
    {
        _text = "Krowa drapie się po głowie.\n–*Słuchaj tego, co ci powiem. Coś mi tutaj nie pasuje.\nChore gardło? Dobrze czuję? Zaraz zrobię napar z lnu i przyniosę ci go:\nmuuuuuu";

        _timeline = new Dictionary<int, List<float>>
        {
           {0, new List<float>{0.528f, 0.384f, 0.272f, 0.224f, 0.864f, 0.592f, 0.288f, 0.192f, 0.208f, 0.96f, 0.544f, 0.32f, 0.592f, 0.272f, 0.8f, 0.496f, 1.279f, 0.464f, 1.087f, 0.624f, 0.32f, 0.448f, 0.144f, 0.528f, 0.56f, 0.848f, 0.304f, 0.304f, 1.807f}}
        };

    }
}
