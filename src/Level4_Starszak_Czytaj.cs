/// <summary>
/// Sets _text to a two-section passage, split at the '|' line, and assigns no _timeline.
/// </summary>
public class Level4_Starszak_Czytaj : NarrationData {
    public Level4_Starszak_Czytaj()
    {

    }

    public override void init() {
        // Same wording as Level4_Starszak_Sluchaj, which adds a _timeline; changing the text there
        // but not here leaves the two out of step.
        _text = @"Owca słuchała owinięta w ciepły ręcznik, z którego kapały na podłogę krople wody:
kap, kap, kap...
Krowa mówiła z takim przejęciem i pewnością, że owca postanowiła na wszelki
wypadek obejrzeć swoje gardło. Jednak w mocno zaparowanym lustrze nic nie było
widać. Jola wytarła je starannie szmatką: szłiiit, szłiiit, szłiiit...
|
Szeroko otworzyła paszczę, mówiąc jak u lekarza:
–*Aaaaaa... –*Choć w jej przypadku wyszło raczej „Beeeee...”.
Nie, gardło nie było nawet zaczerwienione. Odetchnęła z ulgą:
–*Ufffffff... –*I na koniec dodała –*oczywiście po owczemu:
–*Beeeee...";
	}
}
