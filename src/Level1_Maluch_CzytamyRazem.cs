/// <summary>
/// `init` fills `_text` with the same verse as `Level1_Maluch_Czytaj`, except that `*` follows both
/// dashes, `#` precedes the last word and a trailing `*` ends it. It also fills `_timeline`,
/// mapping key 0 to 29 floats and key 1 to a single 0.
/// </summary>
public class Level1_Maluch_CzytamyRazem :NarrationData{
	public Level1_Maluch_CzytamyRazem() :base(){
	}
	public override void init() {
		this._text = "W nocy do owcy dzwoni raz krowa:\n–*Jak tam sąsiadko? Czy jesteś zdrowa?\nTak się rzadko widujemy. Może choć poplotkujemy?\nU mnie leci dzień po dniu... –*rzecze krowa kończąc:\n#muuuuuu *";
		this._timeline = new System.Collections.Generic.Dictionary<int, System.Collections.Generic.List<float>>{
			{0, new System.Collections.Generic.List<float>{0.174F, 0.345F, 0.151F, 0.426F, 0.387F, 0.348F, 1.142F, 0.312F, 0.231F, 1.386F, 0.231F, 0.443F, 1.425F, 0.25F, 0.25F, 0.539F, 1.483F, 0.559F, 0.481F, 1.425F, 0.135F, 0.289F, 0.674F, 0.405F, 0.231F, 0.886F, 0.501F, 0.424F, 0.655F}},
			{1, new System.Collections.Generic.List<float>{0}}
		};
	}
}
