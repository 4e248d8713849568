/// <summary>
/// Supplies a four-line passage with a single _timeline list of 24 values, one per
/// whitespace-separated word.
/// </summary>
public class Level5_Maluch_Sluchaj : NarrationData {
    public Level5_Maluch_Sluchaj()
    {

    }

    public override void init() {
        _text = @"–*„Nie jest źle”? Sąsiadko miła! Jak mnie zaniepokoiłaś!
A dzwoniłaś do doktora? Może na wizytę pora?
Masz przychodnię blisko tu –*radzi krowa mucząc:
muuuuuu";
        // The first 23 values equal Level5_Maluch_CzytamyRazem's key 0, and 1.977 is added for the
        // final 'muuuuuu'.
        _timeline = new System.Collections.Generic.Dictionary<int,System.Collections.Generic.List<float>>{{0,new System.Collections.Generic.List<float>{0.421f,0.348f,1.153f,1.043f,1.135f,0.549f,0.366f,1.703f,0.293f,1.135f,0.183f,1.336f,0.384f,0.201f,0.586f,1.08f,0.238f,0.622f,0.659f,0.714f,0.531f,1.044f,0.897f,1.977f}}};
	}
}
