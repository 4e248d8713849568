/*
 * Supplies the same three-page passage as Level8_Starszak_Czytaj, with '–*' and '#' in place of
 * some spaces. init sets the inherited _text and a _timeline of four keyed lists of values, each
 * tied to a run of words. The constructor is empty, so both fields are filled only by init.
 */
using System.Collections.Generic;
using UnityEngine;

public class Level8_Starszak_CzytamyRazem : NarrationData
{
    public Level8_Starszak_CzytamyRazem()
    {
        
    }

    /// <summary>
    /// Each call assigns a new string and a new dictionary, so any change made to the earlier lists
    /// is dropped.
    /// </summary>
    public override void init()
    {
        // Key 0's 13 values run through 'owczemu:', and key 1's 25 cover 'Przypomniała' through
        // 'chichocząc.'. The '–#Hahaha,#beee,#hahaha,#beee...' line between them has no value of
        // its own. Key 3's 45 values match the 45 tokens of the last page, with '–*i' and
        // '–*śmiały' counted as single tokens.
        _text = "Owca Jola, słysząc śmiech krowy Rozalii, również zaczęła się śmiać –*oczywiście\r\npo owczemu:\n–#Hahaha,#beee,#hahaha,#beee...\nPrzypomniała sobie, jak jeszcze przed chwilą przyjaciółka gorliwie przekonywała ją,\r\nże ma chore gardło. „Ech, Rozalia... Jak już ona coś wymyśli...” –*pomyślała owca,\r\nwciąż chichocząc.\n|\nKiedy już umilkły śmiechy, owca powiedziała krowie o tym, co się wcześniej\nwydarzyło. Okazało się, że to owieczka Juleczka stłukła kolano i baran pobiegł do\napteki po plasterki z Owcą–Beeppą, bo tylko one mogły ukoić ból ich córki.\n|\nNiestety, przez pomyłkę zabrał do domu siatki z zakupami Rudego Kota,\nktóremu najwyraźniej nie służyło spanie na śmietniku, bo dopadł go okropny katar.\nWłaśnie wtedy krowa zobaczyła Juliana. Co za historia! Co za nieporozumienie!\nTeraz już obie –*i krowa, i owca –*śmiały się w najlepsze!";
        // Durations are in seconds. Key 0 holds 13 values, far fewer than the words on the first
        // page, so the keys split the text differently from the '|' separators. No key here is a
        // lone 0.
        _timeline = new Dictionary<int, List<float>>()
        {
            {
                0,
                new List<float>
                {
                    0.581f, 1.008f, 0.703f, 0.519f, 0.397f, 1.008f, 0.978f, 0.55f, 0.183f, 0.824f, 0.581f, 0.214f, 1.405f
                }
            },
            {
                1,
                new List<float>
                {
                    0.672f, 0.977f, 0.336f, 0.55f, 0.244f, 0.489f, 0.763f, 0.642f, 0.763f, 0.336f, 0.183f, 0.214f, 0.336f, 1.436f, 0.58f, 1.191f, 0.336f, 0.458f, 0.519f, 0.55f, 2.23f, 0.581f, 0.794f, 0.611f, 0.977f
                }
            },
            {
                2,
                new List<float>
                {
                    0.339f, 0.159f, 0.538f, 1.116f, 0.458f, 0.618f, 0.379f, 0.239f, 0.438f, 0.159f, 0.199f, 0.419f, 1.435f, 0.677f, 0.797f, 0.219f, 0.179f, 0.737f, 0.538f, 0.658f, 1.196f, 0.08f, 0.538f, 0.498f, 0.14f, 0.478f, 0.159f, 0.737f, 0.478f, 0.657f, 1.216f, 0.438f, 0.598f, 0.438f, 0.598f, 0.498f, 0.299f, 0.239f, 0.658f
                }
            },
            {
                3,
                new List<float>
                {
                    0.887f, 0.304f, 0.506f, 0.532f, 0.152f, 0.329f, 0.506f, 0.228f, 0.583f, 0.633f, 0.987f, 0.532f, 1.089f, 0.228f, 0.608f, 0.456f, 0.127f, 0.987f, 0.506f, 0.456f, 0.228f, 0.886f, 0.988f, 0.608f, 0.405f, 0.329f, 0.506f, 1.266f, 0.38f, 0.228f, 1.064f, 0.228f, 0.253f, 2.38f, 0.329f, 0.253f, 0.81f, 0.203f, 0.861f, 0.177f, 0.962f, 0.557f, 0.228f, 0.152f, 0.785f
                }
            }
        };
    }
}
