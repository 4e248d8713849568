/*
 * Fills one narration entry with a Polish story passage and a table of float lists under the
 * integer keys 0 to 4. The passage has three sections separated by '|', and its words carry '*'
 * and '#' marks. Both values are assigned only inside init(), and the constructor sets nothing, so
 * they keep their earlier values until init() runs.
 */
using System.Collections.Generic;

public class Level1_Starszak_CzytamyRazem : NarrationData {
    public Level1_Starszak_CzytamyRazem(){

    }
    public override void init () {
        // Each kuku and biiippp word carries a '#' prefix. The text in Level1_Starszak_Sluchaj has
        // no '#' at all.
        _text = "Krowa Rozalia siedziała w bujanym fotelu i rozmyślała. Nie mogła zapomnieć\no dzisiejszym spotkaniu z baranem Julianem, mężem jej najlepszej przyjaciółki*–\nowcy Joli. Rozalia widziała, jak Julian wybiegł z apteki „Pod baranami” z siatką\r\npełną lekarstw i tak się śpieszył, że ledwie odpowiedział na jej pozdrowienie.\n|\nDokąd tak pędził? Może owca jest chora? Przeziębiona? Przecież tak głośno\nbeczała na wczorajszym koncercie świerszczy podczas jej ulubionych przebojów:\r\n„Nie beeecz Ewka” i „Ona beeeczy dla mnie”.\n|\nRozmyślania przerwała kukułka:\n–#Kuku,#kuku,#kuku,#kuku... –*zabrzmiało donośnie.\nByło już późno, krowa chwyciła słuchawkę starego telefonu i wykręciła numer\nprzyjaciółki. Po drugiej stronie początkowo słychać było tylko sygnał:\n#biiippp,#biiippp,#biiippp... *";

        // Key 2 repeats the first three values of Level1_Starszak_Sluchaj's key 2, and key 3
        // repeats its 8th to 29th values. The four values that sit at the kuku words there are
        // left out. Key 4 holds a single 0.
        _timeline = new Dictionary<int, List<float>>()
        {
            {0, new List<float> {0.475f, 0.675f, 0.45f, 0.15f, 0.4f, 0.45f, 0.175f, 1.751f, 0.2f, 0.35f, 0.676f, 0.15f, 0.45f, 0.575f, 0.15f, 0.425f, 1.251f, 0.576f, 0.25f, 0.725f, 0.75f, 0.476f, 1.201f, 1.051f, 0.576f, 0.3f, 0.75f, 0.425f, 0.225f, 0.826f, 0.375f, 0.976f, 0.125f, 0.676f, 0.4f, 0.975f, 0.2f, 0.275f, 0.225f, 1.051f, 0.275f, 0.475f, 0.6f, 0.175f, 0.25f, 0.776f, 0.555f}},
            {1, new List<float> {0.487f, 0.243f, 1.109f, 0.243f, 0.257f, 0.23f, 0.446f, 1.501f, 0.392f, 0.243f, 0.365f, 0.433f, 0.189f, 0.555f, 0.5f, 0.541f, 0.446f, 0.149f, 0.609f, 0.825f, 0.243f, 0.541f, 0.987f, 0.527f, 0.379f, 0.622f, 0.189f, 0.5f}},
            {2, new List<float> {1.595f, 0.585f, 1.781f}},
            {3, new List<float> {0.558f, 1.25f, 0.319f, 0.213f, 0.904f, 0.372f, 0.425f, 0.425f, 0.452f, 0.585f, 0.16f, 0.585f, 0.425f, 1.356f, 0.186f, 0.399f, 1.382f, 1.356f, 0.558f, 0.213f, 0.452f, 1.17f}},
            {4, new List<float> {0}}
        };    
    }
}
