/*
 * Sets only the inherited _text, a single page with plain '– ' dashes; init assigns no _timeline.
 */
using UnityEngine;

public class Level8_Maluch_Czytaj : NarrationData
{
    public Level8_Maluch_Czytaj()
    {
        
    }

    public override void init()
    {
        _text = "– Jakaś ty, sąsiadko, szybka! Oj, to tylko zwykła chrypka.\nAch, nie przejmuj się kompletnie, czuję się naprawdę świetnie!\nNie chcę fatygować cię – wybeczała owca:\nbeeeeee";
    }
}
