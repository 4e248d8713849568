/*
 * Sets the sheep's line, ending in a bleat marked by "#" and " *", and two timeline keys: key 0
 * holds seven values, one per word before the "#", and key 1 holds only 0f.
 */
using System.Collections.Generic;

public class Level6_Maluch_CzytamyRazem : NarrationData
{
    public Level6_Maluch_CzytamyRazem() { }

    public override void init()
    {
        _text = "–*Wszystko dobrze. Nie martw się... –*uspokaja owca:\n#beeeeee *";

        _timeline = new Dictionary<int, List<float>>
        {
           {0, new List<float>{0.455f, 0.957f, 0.401f, 0.369f, 0.904f, 0.968f, 0.578f}},
           {1, new List<float>{0f}} 
        };

    }
}
