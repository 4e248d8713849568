/*
 * Sets the bath passage, with '*' joining dashes to words and no '#' marks, and one float list for
 * each of its three '|'-separated sections, under keys 0 to 2.
 */
using System.Collections.Generic;

public class Level2_Starszak_Sluchaj : NarrationData {
    public Level2_Starszak_Sluchaj(){

    }
    public override void init () {
        _text = "Owca Jola siedziała w wannie pełnej piany. Bańki mydlane unosiły się nad wodą\r\ni pękały jedna po drugiej: pyk, pyk, pyk...\nDodane do kąpieli aromatyczne sole „Anielska łąka” rozpuszczały się w wodzie\r\nz sykiem: pszszszszsz, pszszszszsz...\nTylko gumowa kaczka od czasu do czasu odzywała się nieproszona:\n–*Kwa, kwa, kwa...\n|\nKąpiel tak przyjemnie relaksowała, że owca zapadła w drzemkę, pochrapując cicho:\n–*Chrrr, beee, chrrr, beee...\nObudził ją dźwięk komórki. Rozległo się głośne: meee, bum, bum, meee, bum, bum!\n„Co za irytujący dzwonek, zdecydowanie muszę go zmienić!” –*pomyślała owca.\n|\nOdebrała telefon najszybciej jak mogła i odezwała się zaspanym głosem:\n–*Halo?\nPo czym dodała –*oczywiście po owczemu –*cichutkie i nieco zachrypnięte:\n–*Beeeee...";

        // The lengths 49, 38 and 22 equal each section's whitespace-separated words, counting
        // '–*Kwa,' and the like once. Key 0 is Level2_Starszak_CzytamyRazem's keys 0, 1 and 2 with
        // three values at the pyk words, two at the pszszszszsz words and three at the Kwa words.
        // Key 1 likewise joins keys 4 to 6, with four values and then six values between them. Key
        // 2 is key 7 plus 0.66.
        _timeline = new Dictionary<int, List<float>>()
        {
            {0, new List<float> {0.48f, 0.378f, 0.549f, 0.171f, 0.583f, 0.514f, 1.098f, 0.412f, 0.583f, 0.412f, 0.171f, 0.24f, 0.652f, 0.171f, 0.583f, 0.446f, 0.172f, 0.892f, 1.578f, 1.783f, 1.887f, 0.549f, 0.103f, 0.515f, 0.892f, 0.994f, 0.892f, 1.166f, 0.926f, 0.309f, 0.171f, 0.343f, 0.172f, 0.857f, 3.601f, 2.71f, 0.308f, 0.378f, 0.515f, 0.206f, 0.343f, 0.171f, 0.617f, 0.823f, 0.24f, 1.337f, 0.686f, 0.72f, 0.48f}},
            {1, new List<float> {0.917f, 0.373f, 1.019f, 2.344f, 0.305f, 0.646f, 0.611f, 0.17f, 1.834f, 1.562f, 1.324f, 1.257f, 3.159f, 2.344f, 3.328f, 0.509f, 0.204f, 0.408f, 1.563f, 0.577f, 0.306f, 0.781f, 0.578f, 0.237f, 0.34f, 0.442f, 0.305f, 0.781f, 0.204f, 0.136f, 0.713f, 1.019f, 1.121f, 0.34f, 0.238f, 0.985f, 0.781f, 0.679f}},
            {2, new List<float> {0.733f, 0.454f, 0.733f, 0.205f, 0.718f, 0.102f, 0.689f, 0.337f, 0.806f, 1.084f, 2.638f, 0.19f, 0.806f, 0.572f, 0.586f, 0.147f, 0.454f, 0.982f, 0.249f, 0.425f, 1.319f, 0.66f}}
        };    
    }
}
