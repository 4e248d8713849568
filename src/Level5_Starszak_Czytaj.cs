/// <summary>
/// Sets _text to a three-section passage, split at the two '|' lines, and assigns no _timeline.
/// </summary>
public class Level5_Starszak_Czytaj : NarrationData {
    public Level5_Starszak_Czytaj()
    {

    }

    public override void init() {
        // Dashes here are followed by a plain space rather than '*', and sound words such as
        // 'Puff, puff, puff...' carry no '#'.
        _text = @"Rozalia zamilkła i powoli zaczęły do niej docierać słowa owcy. Pomyślała, jak
niewiele było trzeba, żeby wmówić sobie chorobę Joli: najpierw siatka z lekami
w rękach barana, potem krótkie, trochę zachrypnięte „Beee” przez telefon na powitanie 
i wreszcie wspomnienie wczorajszego koncertu.
|
Krowa zawstydziła się lekko, ale po chwili zaczęła się cichutko śmiać – z siebie
i ze swojej wybujałej wyobraźni:
– Hihihi, muuu, hihihi, muuu...
|
Byk sapał przez sen:
– Puff, puff, puff...
Krowa chichotała coraz głośniej. Obraz wiszący nad łóżkiem zaczął się niebezpiecznie
bujać w tę i z powrotem: jupp, fiupp, jupp, fiupp...";
	}
}
