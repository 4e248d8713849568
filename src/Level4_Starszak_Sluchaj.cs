/// <summary>
/// Supplies a two-section passage with one _timeline list per section, each list holding one value
/// per whitespace-separated word.
/// </summary>
public class Level4_Starszak_Sluchaj : NarrationData {
    public Level4_Starszak_Sluchaj()
    {

    }

    public override void init() {
        // '–*Aaaaaa...' counts as one word, as does '„Beeeee...”.' with its quotes and full stop.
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
        // Worked check: key 0 has 13+3+30+3 = 49 values, for the words before 'kap', the three
        // 'kap', the 30 words through 'szmatką:' and the three 'szłiiit'; key 1 has 33, with
        // 3.758, 3.027, 2.062 and 0.783 for 'Aaaaaa', 'Beeeee', 'Ufffffff' and the last 'Beeeee'.
        _timeline = new System.Collections.Generic.Dictionary<int,System.Collections.Generic.List<float>>{{0,new System.Collections.Generic.List<float>{0.503f,0.642f,0.586f,0.112f,0.475f,0.558f,0.195f,0.391f,0.419f,0.139f,0.503f,0.335f,1.005f,0.838f,1.005f,1.508f,0.475f,0.474f,0.223f,0.614f,0.893f,0.14f,1.368f,0.223f,0.391f,0.671f,0.168f,0.307f,0.614f,0.726f,0.475f,0.921f,0.447f,0.084f,0.447f,0.838f,1.284f,0.447f,0.223f,0.251f,1.452f,0.307f,0.474f,0.196f,0.67f,1.284f,0.754f,0.698f,0.614f}},{1,new System.Collections.Generic.List<float>{0.626f,0.653f,1.07f,0.861f,0.261f,0.104f,0.966f,3.758f,0.443f,0.079f,0.157f,0.757f,0.287f,0.653f,3.027f,0.939f,0.548f,0.209f,0.209f,0.287f,1.2f,0.888f,0.209f,1.853f,2.062f,0.131f,0.104f,0.652f,0.861f,0.861f,0.157f,0.861f,0.783f}}};
	}
}
