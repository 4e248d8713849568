/// <summary>
/// Sets only the narration text and assigns no _timeline. The text has two sections split by '|',
/// and '*' ties a dash to the following word, as in '–*Muuuu' and '–*Pii'.
/// </summary>
public class Level3_Starszak_Czytaj : NarrationData {
    public Level3_Starszak_Czytaj(){

    }
    public override void init () {
        _text = "–*Muuuu, to ja, Rozalia. Musiałam się dowiedzieć, jak się czujesz! Nie musisz już\r\nnic mówić! Słyszę w Twoim głosie –*jesteś chora! To na pewno gardło! Tak myślałam!\r\nNo, ale jak się tak beczy na koncercie i to przy takim wietrze, a w dodatku pije schłodzoną\nw rzece Bee–psi, to nie ma się co dziwić.\n|\nMyszka Genowefa co chwilę wyglądała ze swojej norki i próbowała zwrócić na siebie\nuwagę, popiskując cicho:\n–*Pii, piii, piii... –*Co w języku myszy oznacza: „Kto mi zabrał ser?”.\nRozalia mówiła i mówiła, co chwilę dodając –*oczywiście po krowiemu –*przeciągłe:\n–*Muuuuu...";
    }
}
