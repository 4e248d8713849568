/*
 * Sets the same three-section passage as Level6_Starszak_CzytamyRazem, but without the "#" and "
 * *" markers, and one timing list per "|" section keyed 0 to 2, so the sounds are counted here as
 * ordinary words.
 */
using System.Collections.Generic;

public class Level6_Starszak_Sluchaj : NarrationData
{
    public Level6_Starszak_Sluchaj() { }

    public override void init()
    {
        _text = "Owca traciła już cierpliwość. Próbowała kilka razy wyjaśnić przyjaciółce, że czuje się\ndobrze, jest tylko trochę zmęczona i senna. Nie udało jej się jednak przerwać potoku\nsłów Rozalii, która od początku ich rozmowy cały czas mówiła i mówiła...\nBardzo już zmęczona Jola zaczęła ziewać przeciągle:\n–*Aaaaa, aaaaa...\n|\nNiespodziewanie zadzwonił budzik: dryńńńńń, dryńńńńń...\nBaran Julian aż podskoczył, wyrwany ze snu, ale zaraz ponownie zasnął i zamruczał\ntylko:\n–*Hmmm, beee...\n|\nDźwięk budzika usłyszała nawet krowa i dopiero wtedy na chwilę zamilkła.\n–*Rozalio, daj mi wreszcie dojść do słowa! Wszystko dobrze, jestem zdrowa jak ryba.\nTo znaczy jak owca! Czuję się świetnie, jestem tylko trochę zmęczona i senna*–\r\nwybeczała owca i dodała –*oczywiście po owczemu –*zniecierpliwione:\n–*Beeeee...";

        // Each list has one value per whitespace-separated word of its section, with each "–*"
        // counted as part of the following word: section 0 has 45 narrative words plus "–*Aaaaa,"
        // and "aaaaa..." for 47; section 1 has 3 + 2 ringing + 14 + 2 muttered words for 21;
        // section 2 has 45 plus "–*Beeeee..." for 46, where "senna*–" counts as a single word.
        _timeline = new Dictionary<int, List<float>>
        {
           {0, new List<float>{0.645f, 0.492f, 0.246f, 1.72f, 0.461f, 0.4f, 0.43f, 0.676f, 0.707f, 0.215f, 0.338f, 0.215f, 0.983f, 0.154f, 0.338f, 0.246f, 0.584f, 0.153f, 0.983f, 0.277f, 0.584f, 0.246f, 0.369f, 0.553f, 0.583f, 0.4f, 0.399f, 0.86f, 0.461f, 0.4f, 0.737f, 0.184f, 0.614f, 0.43f, 0.369f, 0.922f, 0.215f, 1.259f, 0.676f, 0.277f, 0.707f, 0.461f, 0.523f, 0.737f, 1.014f, 3.411f, 3.533f}},
           {1, new List<float>{1.079f, 0.658f, 1.06f, 1.499f, 2.249f, 0.402f, 0.658f, 0.256f, 0.896f, 0.493f, 0.165f, 0.804f, 0.219f, 0.475f, 0.457f, 1.335f, 0.238f, 0.96f, 1.407f, 1.627f, 1.627f}},
           {2, new List<float>{0.691f, 0.524f, 0.548f, 0.405f, 0.572f, 0.167f, 0.358f, 0.381f, 0.167f, 0.405f, 1.907f, 1.406f, 0.286f, 0.143f, 0.548f, 0.31f, 0.095f, 0.715f, 0.501f, 0.405f, 0.358f, 0.5f, 0.31f, 0.572f, 0.119f, 0.429f, 0.405f, 1.144f, 0.334f, 0.215f, 1.114f, 0.31f, 0.31f, 0.286f, 0.667f, 0.167f, 1.216f, 0.572f, 0.5f, 0.096f, 0.429f, 0.548f, 0.167f, 0.715f, 1.144f, 1.001f}} 
        };

    }
}
