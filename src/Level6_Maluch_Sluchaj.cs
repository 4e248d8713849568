/*
 * Sets the sheep's line without markers and one list of eight values, matching its eight
 * whitespace-separated words including the bleat; the first seven equal
 * Level6_Maluch_CzytamyRazem's key 0.
 */
using System.Collections.Generic;

public class Level6_Maluch_Sluchaj : NarrationData
{
    public Level6_Maluch_Sluchaj() { }

    public override void init()
    {
        _text = "–*Wszystko dobrze. Nie martw się... –*uspokaja owca:\nbeeeeee";

        _timeline = new Dictionary<int, List<float>>
        {
           {0, new List<float>{0.455f, 0.957f, 0.401f, 0.369f, 0.904f, 0.968f, 0.578f, 0.802f}}
        };

    }
}
