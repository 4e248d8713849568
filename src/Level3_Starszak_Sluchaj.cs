/// <summary>
/// Gives the NarrationData base the same passage as Level3_Starszak_CzytamyRazem without '#' marks,
/// with one _timeline list per '|'-separated section.
/// </summary>
public class Level3_Starszak_Sluchaj : NarrationData {
    public Level3_Starszak_Sluchaj()
    {

    }

    public override void init() {
        // Words are split on whitespace, so '–*jesteś' and 'Bee–psi' each count as a single word.
        _text = @"–*Muuuu, to ja, Rozalia. Musiałam się dowiedzieć, jak się czujesz! Nie musisz już
nic mówić! Słyszę w Twoim głosie –*jesteś chora! To na pewno gardło! Tak myślałam!
No, ale jak się tak beczy na koncercie i to przy takim wietrze, a w dodatku pije schłodzoną
w rzece Bee–psi, to nie ma się co dziwić.
|
Myszka Genowefa co chwilę wyglądała ze swojej norki i próbowała zwrócić na siebie
uwagę, popiskując cicho:
–*Pii, piii, piii... –*Co w języku myszy oznacza: „Kto mi zabrał ser?”.
Rozalia mówiła i mówiła, co chwilę dodając –*oczywiście po krowiemu –*przeciągłe:
–*Muuuuu...";

        // Key 0 has 54 values, one per word of section one; key 1's 40 values are the CzytamyRazem
        // keys 1 and 2 joined, with three values inserted between them for 'Pii, piii, piii...'
        // and 3.808 appended for 'Muuuuu...'.
        _timeline = new System.Collections.Generic.Dictionary<int,System.Collections.Generic.List<float>>{{0,new System.Collections.Generic.List<float>{1.864f,0.273f,0.646f,0.82f,0.571f,0.15f,0.621f,0.199f,0.199f,0.447f,0.199f,1.044f,0.348f,0.447f,0.746f,0.87f,0.149f,0.373f,0.323f,0.472f,0.671f,0.274f,0.273f,0.447f,0.522f,0.224f,0.82f,0.671f,0.646f,0.348f,0.298f,0.249f,0.422f,0.199f,0.671f,0.298f,0.199f,0.199f,0.348f,0.423f,0.174f,0.174f,0.621f,0.373f,0.472f,0.149f,0.323f,0.944f,0.274f,0.199f,0.223f,0.373f,0.398f,1.541f}},{1,new System.Collections.Generic.List<float>{0.51f,0.831f,0.242f,0.241f,0.563f,0.188f,0.402f,0.644f,0.134f,0.59f,0.724f,0.134f,0.322f,0.938f,0.831f,1.073f,1.18f,0.456f,1.475f,0.215f,0.081f,0.483f,0.938f,1.127f,0.241f,0.161f,0.697f,1.394f,0.671f,1.019f,0.161f,0.939f,0.215f,0.375f,0.617f,1.019f,0.161f,0.617f,0.831f,3.808f}}};
	}
}
