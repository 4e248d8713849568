/// <summary>
/// Sets only the three-line rhyme as text; no timeline is assigned, so the inherited timeline
/// getter returns null after init.
/// </summary>
public class Level9_Maluch_Czytaj : NarrationData {
    public Level9_Maluch_Czytaj()
        : base() {
    }

    public override void init() {
        this._text =
            "Całą noc w księżyca nowiu plotkowały tak o... zdrowiu.\n" +
            "Krowy mąż, Walery byk, plotki te zakończył w mig.\n" +
            "Gdy gazetę czytać skończył, wstał. Telefon im wyłączył.";
    }
}
