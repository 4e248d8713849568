/*
 * Supplies the sheep's short reply with its closing sound marked by '#' and ' *'. init sets the
 * inherited _text to a single page and _timeline to two keys.
 */
using System.Collections.Generic;
using UnityEngine;

public class Level8_Maluch_CzytamyRazem : NarrationData
{
    public Level8_Maluch_CzytamyRazem()
    {
        
    }

    public override void init()
    {
        _text = "–*Jakaś ty, sąsiadko, szybka! Oj, to tylko zwykła chrypka.\nAch, nie przejmuj się kompletnie, czuję się naprawdę świetnie!\nNie chcę fatygować cię –*wybeczała owca:\n#beeeeee *";
        // Key 0's 24 values match the 24 tokens up to 'owca:', with '–*Jakaś' and '–*wybeczała'
        // counted as single tokens. Key 1's lone 0 sits at the closing '#beeeeee *'.
        _timeline = new Dictionary<int, List<float>>()
        {
            {
                0,
                new List<float>
                {
                    0.463f, 0.414f, 0.669f, 0.996f, 0.52f, 0.134f, 0.297f, 0.446f, 1.1f, 0.906f, 0.282f, 0.743f,
                    0.223f, 0.922f, 0.327f, 0.119f, 0.609f, 0.546f, 0.252f, 0.193f, 0.877f, 0.669f, 0.684f, 0.832f
                }
            },
            {
                1,
                new List<float>
                {
                    0
                }
            }
        };
    }
}
