/*
 * Fills a NarrationData with the same rhyme and the same 26 timeline values as
 * Level9_Maluch_CzytamyRazem, under key 0.
 */
using System.Collections.Generic;

public class Level9_Maluch_Sluchaj : NarrationData {
    public Level9_Maluch_Sluchaj()
        : base() {
    }

    public override void init() {
        this._text =
            "Całą noc w księżyca nowiu plotkowały tak o... zdrowiu.\n" +
            "Krowy mąż, Walery byk, plotki te zakończył w mig.\n" +
            "Gdy gazetę czytać skończył, wstał. Telefon im wyłączył.";


        Dictionary<int, List<float>> timeline = new Dictionary<int, List<float>>();
        // The text has no "|" line, so one list covers it: 9 tokens up to "zdrowiu.", 9 up to
        // "mig." and 8 up to "wyłączył.", giving 26.
        timeline.Add(0, new List<float>() {
            0.463f,
0.669f,
0.103f,
0.514f,
0.823f,
0.686f,
0.995f,
0.24f,
1.869f,
0.326f,
0.909f,
0.583f,
0.789f,
0.532f,
0.189f,
0.755f,
0.171f,
0.549f,
0.292f,
0.738f,
0.463f,
0.978f,
1.526f,
0.531f,
0.274f,
1.458f,

        });
        this._timeline = timeline;

    }
}
