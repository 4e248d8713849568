/// <summary>
/// `init` sets `_text` to a longer prose passage and assigns no `_timeline`. Lines break on `\n`,
/// with two on `\r\n`. Two lines holding only `|` divide the passage into three blocks. A `*` joins
/// two of the dashes to their neighbouring words, as in the Maluch verses.
/// </summary>
public class Level1_Starszak_Czytaj:NarrationData{
	public Level1_Starszak_Czytaj() :base(){
	}
	public override void init() {
		this._text = "Krowa Rozalia siedziała w bujanym fotelu i rozmyślała. Nie mogła zapomnieć\no dzisiejszym spotkaniu z baranem Julianem, mężem jej najlepszej przyjaciółki*–\nowcy Joli. Rozalia widziała, jak Julian wybiegł z apteki „Pod baranami” z siatką\r\npełną lekarstw i tak się śpieszył, że ledwie odpowiedział na jej pozdrowienie.\n|\nDokąd tak pędził? Może owca jest chora? Przeziębiona? Przecież tak głośno\nbeczała na wczorajszym koncercie świerszczy podczas jej ulubionych przebojów:\r\n„Nie beeecz Ewka” i „Ona beeeczy dla mnie”.\n|\nRozmyślania przerwała kukułka:\n– Kuku, kuku, kuku, kuku... –*zabrzmiało donośnie.\nByło już późno, krowa chwyciła słuchawkę starego telefonu i wykręciła numer\nprzyjaciółki. Po drugiej stronie początkowo słychać było tylko sygnał: biiippp,\nbiiippp, biiippp...";
	}
	
}
