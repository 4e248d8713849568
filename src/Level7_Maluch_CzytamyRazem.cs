/*
 * Sets the cow's reply with the closing moo marked by "#" and " *", and two timeline keys: key 0's
 * 28 values match the 28 words from "Krowa" to "go:", and key 1 holds only 0f.
 */
using System.Collections.Generic;

public class Level7_Maluch_CzytamyRazem : NarrationData
{
    public Level7_Maluch_CzytamyRazem() { }

    public override void init()
    {
        _text = "Krowa drapie się po głowie.\n–*Słuchaj tego, co ci powiem. Coś mi tutaj nie pasuje.\nChore gardło? Dobrze czuję? Zaraz zrobię napar z lnu i przyniosę ci go:\n#muuuuuu *";

        _timeline = new Dictionary<int, List<float>>
        {
           {0, new List<float>{0.528f, 0.384f, 0.272f, 0.224f, 0.864f, 0.592f, 0.288f, 0.192f, 0.208f, 0.96f, 0.544f, 0.32f, 0.592f, 0.272f, 0.8f, 0.496f, 1.279f, 0.464f, 1.087f, 0.624f, 0.32f, 0.448f, 0.144f, 0.528f, 0.56f, 0.848f, 0.304f, 0.304f}},
           {1, new List<float>{0f}} 
        };

    }
}
