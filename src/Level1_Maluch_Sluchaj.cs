/// <summary>
/// `init` sets the verse with `*` after both dashes but no `#` or trailing marker. `_timeline` has
/// only key 0, holding the same 29 floats as `Level1_Maluch_CzytamyRazem` followed by a final
/// 3.293, making 30 in all.
/// </summary>
public class Level1_Maluch_Sluchaj:NarrationData{
	public Level1_Maluch_Sluchaj() :base(){
	}
	public override void init() {
		this._text = "W nocy do owcy dzwoni raz krowa:\n–*Jak tam sąsiadko? Czy jesteś zdrowa?\nTak się rzadko widujemy. Może choć poplotkujemy?\nU mnie leci dzień po dniu... –*rzecze krowa kończąc:\nmuuuuuu";
		this._timeline = new System.Collections.Generic.Dictionary<int, System.Collections.Generic.List<float>>{
			{0, new System.Collections.Generic.List<float>{0.174F, 0.345F, 0.151F, 0.426F, 0.387F, 0.348F, 1.142F, 0.312F, 0.231F, 1.386F, 0.231F, 0.443F, 1.425F, 0.25F, 0.25F, 0.539F, 1.483F, 0.559F, 0.481F, 1.425F, 0.135F, 0.289F, 0.674F, 0.405F, 0.231F, 0.886F, 0.501F, 0.424F, 0.655F, 3.293F}}
		};
	}
	
}
