/// <summary>
/// Sets only `_text` in `init`, to a five-line verse separated by `\n`; `_timeline` is not assigned
/// here.
/// </summary>
public class Level1_Maluch_Czytaj:NarrationData{
	public Level1_Maluch_Czytaj() :base(){
	}
	public override void init(){
		this._text = "W nocy do owcy dzwoni raz krowa:\n– Jak tam sąsiadko? Czy jesteś zdrowa?\nTak się rzadko widujemy. Może choć poplotkujemy?\nU mnie leci dzień po dniu... – rzecze krowa kończąc:\nmuuuuuu";
	
	}
}
