/*
 * Supplies one narrated passage as text and, for each part between "|" lines, a list of float
 * values whose count equals that part's whitespace-separated tokens. The constructor sets nothing,
 * so the inherited text and timeline getters return null until init has run.
 */
using System.Collections.Generic;

public class Level8_Starszak_Sluchaj : NarrationData {
    public Level8_Starszak_Sluchaj()
        : base() {
    }

    public override void init() {
        // A "|" line splits the passage into parts; the timeline keys 0, 1 and 2 match
        // the three parts produced by the two "|" lines.
        this._text =
            "Owca Jola, słysząc śmiech krowy Rozalii, również zaczęła się śmiać –*oczywiście\r\n" +
            "po owczemu:\n" +
            "–*Hahaha, beee, hahaha, beee...\n" +
            "Przypomniała sobie, jak jeszcze przed chwilą przyjaciółka gorliwie przekonywała ją,\r\n" +
            "że ma chore gardło. „Ech, Rozalia... Jak już ona coś wymyśli...” –*pomyślała owca,\r\n" +
            "wciąż chichocząc.\n" +
            "|\n" +
            "Kiedy już umilkły śmiechy, owca powiedziała krowie o tym, co się wcześniej\n" +
            "wydarzyło. Okazało się, że to owieczka Juleczka stłukła kolano i baran pobiegł do\n" +
            "apteki po plasterki z Owcą–Beeppą, bo tylko one mogły ukoić ból ich córki.\n" +
            "|\n" +
            "Niestety, przez pomyłkę zabrał do domu siatki z zakupami Rudego Kota,\n" +
            "któremu najwyraźniej nie służyło spanie na śmietniku, bo dopadł go okropny katar.\n" +
            "Właśnie wtedy krowa zobaczyła Juliana. Co za historia! Co za nieporozumienie!\n" +
            "Teraz już obie –*i krowa, i owca –*śmiały się w najlepsze!";


        Dictionary<int, List<float>> timeline = new Dictionary<int, List<float>>();
        // 42 values for the first part's 42 tokens: 13 up to "owczemu:", 4 on the "Hahaha" line,
        // then 10, 13 and 2; "–*oczywiście" has no space in it and counts as one token.
        timeline.Add(0, new List<float>() {
            0.581f,
1.008f,
0.703f,
0.519f,
0.397f,
1.008f,
0.978f,
0.55f,
0.183f,
0.824f,
0.581f,
0.214f,
1.405f,
0.916f,
0.886f,
0.977f,
2.596f,
0.672f,
0.977f,
0.336f,
0.55f,
0.244f,
0.489f,
0.763f,
0.642f,
0.763f,
0.336f,
0.183f,
0.214f,
0.336f,
1.436f,
0.58f,
1.191f,
0.336f,
0.458f,
0.519f,
0.55f,
2.23f,
0.581f,
0.794f,
0.611f,
0.977f,

        });

        // 38 values for 12 + 13 + 13 tokens; "Owcą–Beeppą," holds no space and counts once.
        timeline.Add(1, new List<float>() {
            0.339f,
0.159f,
0.538f,
1.116f,
0.458f,
0.618f,
0.379f,
0.239f,
0.438f,
0.159f,
0.199f,
0.419f,
1.435f,
0.677f,
0.797f,
0.219f,
0.179f,
0.737f,
0.538f,
0.658f,
1.196f,
0.08f,
0.538f,
0.498f,
0.14f,
0.478f,
0.159f,
0.737f,
0.478f,
0.657f,
1.216f,
0.438f,
0.598f,
0.438f,
0.598f,
0.498f,
0.299f,
0.239f,

        });

        // 45 values for 11 + 12 + 11 + 11 tokens, with "–*i" and "–*śmiały" each counted as one
        // token.
        timeline.Add(2, new List<float>() {
            0.887f,
0.304f,
0.506f,
0.532f,
0.152f,
0.329f,
0.506f,
0.228f,
0.583f,
0.633f,
0.987f,
0.532f,
1.089f,
0.228f,
0.608f,
0.456f,
0.127f,
0.987f,
0.506f,
0.456f,
0.228f,
0.886f,
0.988f,
0.608f,
0.405f,
0.329f,
0.506f,
1.266f,
0.38f,
0.228f,
1.064f,
0.228f,
0.253f,
2.38f,
0.329f,
0.253f,
0.81f,
0.203f,
0.861f,
0.177f,
0.962f,
0.557f,
0.228f,
0.152f,
0.785f,

        });
        // Dictionary.Add throws on a repeated key, so keys 0 to 2 each appear once; the getter
        // hands out this same dictionary object.
        this._timeline = timeline;

    }
}
