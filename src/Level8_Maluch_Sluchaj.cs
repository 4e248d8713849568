/*
 * Supplies the same reply as Level8_Maluch_CzytamyRazem, with the closing sound as a plain word.
 * init sets one page of _text and a single timeline list.
 */
using System.Collections.Generic;
using UnityEngine;

public class Level8_Maluch_Sluchaj : NarrationData
{
    public Level8_Maluch_Sluchaj()
    {
        
    }

    public override void init()
    {
        _text = "–*Jakaś ty, sąsiadko, szybka! Oj, to tylko zwykła chrypka.\nAch, nie przejmuj się kompletnie, czuję się naprawdę świetnie!\nNie chcę fatygować cię –*wybeczała owca:\nbeeeeee";
        // There are 25 values, one per token, and the last (0.877) is for 'beeeeee', so no
        // separate key follows.
        _timeline = new Dictionary<int, List<float>>()
        {
            {
                0,
                new List<float>
                {
                    0.463f, 0.414f, 0.669f, 0.996f, 0.52f, 0.134f, 0.297f, 0.446f, 1.1f, 0.906f, 0.282f, 0.743f,
                    0.223f, 0.922f, 0.327f, 0.119f, 0.609f, 1.546f, 0.252f, 0.193f, 0.877f, 0.669f, 0.684f, 0.832f,
                    0.877f
                }
            }
        };
    }
}
