/// <summary>
/// Sets _text to a four-line passage ending in 'muuuuuu' and assigns no _timeline.
/// </summary>
public class Level5_Maluch_Czytaj : NarrationData {
    public Level5_Maluch_Czytaj()
    {

    }

    public override void init() {
        _text = @"– „Nie jest źle”? Sąsiadko miła! Jak mnie zaniepokoiłaś!
A dzwoniłaś do doktora? Może na wizytę pora?
Masz przychodnię blisko tu – radzi krowa mucząc:
muuuuuu";
	}
}
