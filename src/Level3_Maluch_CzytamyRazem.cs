/*
 * Sets the passage, with '*' joining dashes to words and '#' before the closing muuuuuu, plus
 * float lists under keys 0 and 1.
 */
using System.Collections.Generic;

public class Level3_Maluch_CzytamyRazem : NarrationData {
    public Level3_Maluch_CzytamyRazem(){

    }
    public override void init () {
        _text = "–*Czuję się dość dobrze, raczej... Lecz ty dzisiaj brzmisz inaczej.\nCzy na pewno jesteś zdrowa? –*mówi z troską w głosie krowa,\nłóżko ścieląc już do snu i dorzuca swoje:\n#muuuuuu";

        // Key 0 holds 29 values, as many as the words before '#muuuuuu' with '–*Czuję' and
        // '–*mówi' each counted once. Key 1 holds a single 0.
        _timeline = new Dictionary<int, List<float>>()
        {
            {0, new List<float> {0.478f, 0.747f, 0.402f, 0.622f, 1.408f, 0.42f, 0.201f, 0.366f, 0.457f, 1.006f, 0.494f, 0.274f, 0.494f, 0.585f, 1.426f, 0.366f, 0.165f, 0.676f, 0.146f, 0.238f, 0.804f, 0.493f, 0.603f, 0.219f, 0.186f, 0.939f, 0.201f, 0.457f, 0.914f}},
            {1, new List<float> {0}}
        };    
    }
}
