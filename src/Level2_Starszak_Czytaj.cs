/// <summary>
/// Sets only the narration text, a passage in three sections split by '|', and assigns no
/// _timeline. Dashes here stand apart with plain spaces, and no '*' or '#' appears.
/// Level2_Starszak_Sluchaj and Level2_Starszak_CzytamyRazem instead tie dashes to words with '*'.
/// </summary>
public class Level2_Starszak_Czytaj : NarrationData {
    public Level2_Starszak_Czytaj(){

    }
    public override void init () {
        _text = "Owca Jola siedziała w wannie pełnej piany. Bańki mydlane unosiły się nad wodą\r\ni pękały jedna po drugiej: pyk, pyk, pyk...\nDodane do kąpieli aromatyczne sole „Anielska łąka” rozpuszczały się w wodzie\r\nz sykiem: pszszszszsz, pszszszszsz...\nTylko gumowa kaczka od czasu do czasu odzywała się nieproszona:\n– Kwa, kwa, kwa...\n|\nKąpiel tak przyjemnie relaksowała, że owca zapadła w drzemkę, pochrapując cicho:\n– Chrrr, beee, chrrr, beee...\nObudził ją dźwięk komórki. Rozległo się głośne: meee, bum, bum, meee, bum, bum!\n„Co za irytujący dzwonek, zdecydowanie muszę go zmienić!” – pomyślała owca.\n|\nOdebrała telefon najszybciej jak mogła i odezwała się zaspanym głosem:\n– Halo?\nPo czym dodała – oczywiście po owczemu – cichutkie i nieco zachrypnięte:\n– Beeeee...";
    }
}
