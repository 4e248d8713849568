/*
 * Fills a NarrationData with the "#"- and "*"-marked passage and seven timeline lists, keys 0 to
 * 6, though the text has only two "|" lines. Apart from the lone 0 under key 1, every list is a
 * run of Level9_Starszak_Sluchaj's values with the values at the "#"-joined words left out.
 */
using System.Collections.Generic;

public class Level9_Starszak_CzytamyRazem : NarrationData {
    public Level9_Starszak_CzytamyRazem()
        : base() {
    }

    public override void init() {
        this._text =
            "Śmiałyby się tak pewnie i rozmawiały do samego rana, bo przy miłej rozmowie czas\n" +
            "szybko płynie, gdyby nie mąż krowy, byk Walery, który dość już miał tego ciągłego\n" +
            "chichotania. Przebudzony i zdenerwowany złapał za kabel, pociągnął go i... rozłączył\n" +
            "rozmowę. Krowa zamuczała tylko cichutko:\n" +
            "–#Muuuuu... *\n" +
            "|\n" +
            "Zawstydzona przykryła się kołdrą po sam czubek rogów.\n" +
            "Owca usłyszała w telefonie: biiip,#biiip,#biiip...\n" +
            "Baran, który również obudził się ze snu, spojrzał na nią surowo i pstryk –*wyłączył światło.\n" +
            "A napar babci Arietty? Tym razem nikomu się nie przydał... Chociaż... Czy ktoś tu coś\n" +
            "mówił o Rudym Kocie?\n" +
            "|\n" +
            "„Jutro do niego pójdę i zaniosę mu lekarstwo. Pewnie koty też stawia na nogi”*–\r\n" +
            "pomyślała krowa.\n" +
            "Nawet wydawało jej się, że słyszy, jak Rudy mruczy przeciągle z zadowolenia:\n" +
            "–#Mrrrr,#mrrrr,#mrrrr... –*Bo bardzo lubił odwiedziny.\n" +
            "Czyżby nie tylko ona to słyszała? Z norki myszki dobiegło piszczenie:\n" +
            "–#Piiii,#piiii... –*Co po myszemu oznaczało „Jak ja nie cierpię kotów!”.";


        Dictionary<int, List<float>> timeline = new Dictionary<int, List<float>>();
        // Sluchaj list 0 minus its last value 2.548: 44 values for the 44 tokens before the
        // "–#Muuuuu... *" line.
        timeline.Add(0, new List<float>() {
            0.761f,
0.147f,
0.263f,
0.283f,
0.176f,
0.557f,
0.146f,
0.4f,
0.615f,
0.234f,
0.293f,
0.381f,
0.586f,
0.351f,
0.586f,
0.967f,
0.673f,
0.322f,
0.732f,
0.879f,
0.645f,
1.142f,
0.293f,
0.351f,
0.147f,
0.293f,
0.205f,
0.586f,
1.201f,
1.288f,
0.147f,
1.142f,
0.557f,
0.41f,
0.732f,
0.849f,
0.557f,
1.786f,
0.791f,
1.698f,
0.703f,
0.761f,
0.351f,
1.171f,

        });

        timeline.Add(1, new List<float>() {
            0f,

        });

        // The first 12 values of Sluchaj list 1, covering the tokens up to "telefonie:".
        timeline.Add(2, new List<float>() {
            1.078f,
0.539f,
0.222f,
0.761f,
0.159f,
0.475f,
0.603f,
1.585f,
1.141f,
0.666f,
0.158f,
0.983f,

        });

        // Sluchaj list 1 from its 16th value on; the three values 1.426, 1.554 and 1.807 it has
        // for "biiip,#biiip,#biiip..." are left out.
        timeline.Add(3, new List<float>() {
            0.729f,
0.19f,
0.571f,
0.412f,
0.19f,
0.19f,
1.014f,
0.507f,
0.127f,
0.222f,
1.299f,
0.222f,
1.395f,
0.539f,
2.156f,
0.254f,
0.412f,
0.412f,
1.902f,
0.158f,
0.254f,
0.38f,
0.159f,
0.19f,
0.603f,
1.49f,
0.222f,
0.571f,
0.19f,
0.348f,
0.38f,
0.19f,
0.412f,
0.761f,

        });

        // The first 28 values of Sluchaj list 2, up to "zadowolenia:"; the next three there, for
        // the "–#Mrrrr" words, are left out.
        timeline.Add(4, new List<float>() {
            0.596f,
0.213f,
0.341f,
0.383f,
0.128f,
0.468f,
0.213f,
1.107f,
0.553f,
0.724f,
0.511f,
0.383f,
0.128f,
0.766f,
0.638f,
1.235f,
0.681f,
0.639f,
0.255f,
0.213f,
0.213f,
1.575f,
0.298f,
0.852f,
0.809f,
0.937f,
0.17f,
1.405f,

        });

        // Sluchaj list 2 values 32 to 46, from "–*Bo" to "piszczenie:"; values 47 and 48, for the
        // "Piiii" words, are left out.
        timeline.Add(5, new List<float>() {
            0.298f,
0.809f,
0.638f,
2.555f,
0.469f,
0.17f,
0.383f,
0.384f,
0.213f,
1.958f,
0.17f,
0.298f,
1.576f,
0.553f,
1.405f,

        });

        // The last nine values of Sluchaj list 2, for the tokens after "piiii...".
        timeline.Add(6, new List<float>() {
            0.17f,
0.17f,
0.469f,
1.192f,
0.426f,
0.341f,
0.383f,
0.894f,
1.703f,
    });
        this._timeline = timeline;

    }
}
