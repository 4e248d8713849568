/// <summary>
/// Sets only _text, with no timeline: three sections split by lone "|" lines, in which the sheep
/// tries to speak, the alarm rings, the ram mutters and the cow finally falls silent. Speech lines
/// start with "– " followed by a space, unlike the "–*" used in the timed variants.
/// </summary>
public class Level6_Starszak_Czytaj : NarrationData
{
    public Level6_Starszak_Czytaj() { }

    public override void init()
    {
        _text = "Owca traciła już cierpliwość. Próbowała kilka razy wyjaśnić przyjaciółce, że czuje się\ndobrze, jest tylko trochę zmęczona i senna. Nie udało jej się jednak przerwać potoku\nsłów Rozalii, która od początku ich rozmowy cały czas mówiła i mówiła...\nBardzo już zmęczona Jola zaczęła ziewać przeciągle:\n– Aaaaa, aaaaa...\n|\nNiespodziewanie zadzwonił budzik: dryńńńńń, dryńńńńń...\nBaran Julian aż podskoczył, wyrwany ze snu, ale zaraz ponownie zasnął i zamruczał\ntylko:\n– Hmmm, beee...\n|\nDźwięk budzika usłyszała nawet krowa i dopiero wtedy na chwilę zamilkła.\n– Rozalio, daj mi wreszcie dojść do słowa! Wszystko dobrze, jestem zdrowa jak ryba.\nTo znaczy jak owca! Czuję się świetnie, jestem tylko trochę zmęczona i senna –\nwybeczała owca i dodała – oczywiście po owczemu – zniecierpliwione:\n– Beeeee...";

    }
}
