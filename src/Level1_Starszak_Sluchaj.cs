/*
 * Fills one narration entry with the story passage and one float list for each of the passage's
 * three '|'-separated sections, under keys 0 to 2. The passage uses '*' but no '#'. Both values
 * are assigned in init().
 */
using System.Collections.Generic;

public class Level1_Starszak_Sluchaj : NarrationData {
    public Level1_Starszak_Sluchaj(){

    }
    public override void init () {
        _text = "Krowa Rozalia siedziała w bujanym fotelu i rozmyślała. Nie mogła zapomnieć\no dzisiejszym spotkaniu z baranem Julianem, mężem jej najlepszej przyjaciółki*–\nowcy Joli. Rozalia widziała, jak Julian wybiegł z apteki „Pod baranami” z siatką\r\npełną lekarstw i tak się śpieszył, że ledwie odpowiedział na jej pozdrowienie.\n|\nDokąd tak pędził? Może owca jest chora? Przeziębiona? Przecież tak głośno\nbeczała na wczorajszym koncercie świerszczy podczas jej ulubionych przebojów:\r\n„Nie beeecz Ewka” i „Ona beeeczy dla mnie”.\n|\nRozmyślania przerwała kukułka:\n–*Kuku, kuku, kuku, kuku... –*zabrzmiało donośnie.\nByło już późno, krowa chwyciła słuchawkę starego telefonu i wykręciła numer\nprzyjaciółki. Po drugiej stronie początkowo słychać było tylko sygnał: biiippp,\nbiiippp, biiippp...";

        // Each list has as many values as its section has whitespace-separated words, counting
        // joined tokens such as 'przyjaciółki*–' or '–*Kuku,' once, which gives 46, 28 and 32. Key
        // 2 is Level1_Starszak_CzytamyRazem's keys 2 and 3 joined, with four values inserted
        // between them at the kuku words and three appended at the biiippp words.
        _timeline = new Dictionary<int, List<float>>()
        {
            {0, new List<float> {0.475f, 0.675f, 0.45f, 0.15f, 0.4f, 0.45f, 0.175f, 1.751f, 0.2f, 0.35f, 0.676f, 0.15f, 0.45f, 0.575f, 0.15f, 0.425f, 1.251f, 0.576f, 0.25f, 0.725f, 1.151f, 0.576f, 1.401f, 1.051f, 0.576f, 0.3f, 0.75f, 0.425f, 0.225f, 0.826f, 0.375f, 0.976f, 0.125f, 0.676f, 0.4f, 0.975f, 0.2f, 0.275f, 0.225f, 1.051f, 0.275f, 0.475f, 0.6f, 0.175f, 0.25f, 0.776f}},
            {1, new List<float> {0.487f, 0.243f, 1.109f, 0.243f, 0.257f, 0.23f, 0.446f, 1.501f, 0.392f, 0.243f, 0.365f, 0.433f, 0.189f, 0.555f, 0.5f, 0.541f, 0.446f, 0.149f, 0.609f, 0.825f, 0.243f, 0.541f, 0.987f, 0.527f, 0.379f, 0.622f, 0.189f, 0.5f}},
            {2, new List<float> {1.595f, 0.585f, 1.781f, 0.962f, 0.986f, 1.01f, 1.436f, 0.558f, 1.25f, 0.319f, 0.213f, 0.904f, 0.372f, 0.425f, 0.425f, 0.452f, 0.585f, 0.16f, 0.585f, 0.425f, 1.356f, 0.186f, 0.399f, 1.382f, 1.356f, 0.558f, 0.213f, 0.452f, 1.17f, 1.728f, 1.887f, 1.25f}}
        };    
    }
}
