/*
 * Supplies the narration for one story passage with the sound words marked by '#' and a trailing '
 * *'. init fills the inherited _text with four '|'-separated pages. It fills _timeline with eight
 * keyed lists of values, each key tied to a run of words. The constructor sets nothing, so both
 * fields are filled only by init. The pages use the same words as Level7_Starszak_Sluchaj and
 * differ only around the sound words. Those sound-word segments are where the keys split the text
 * away from the page breaks.
 */
using System.Collections.Generic;
using UnityEngine;

public class Level7_Starszak_CzytamyRazem : NarrationData
{
    public Level7_Starszak_CzytamyRazem()
    {
        
    }

    /// <summary>
    /// Each call assigns a new string and a new dictionary, so any change made to the earlier lists
    /// is dropped.
    /// </summary>
    public override void init()
    {
        // The '\n|\n' runs split four pages. '–*jak' and '–*to' have no space inside, so each
        // counts as one token, which brings page one to exactly 62 tokens.
        _text = "A krowa tymczasem rozgadała się na dobre. Na przemian to upominała, to radziła,\nto martwiła się o owcę. Oczywiście musiała też wspomnieć o dziadku Leonie, który\ntak osłabł od bólu gardła, że nie był w stanie wyjść na świeżą trawę. Co pomogło\ndziadkowi? Specjalny napar babci Arietty, który –*jak mawiała babcia –*„wszystkie\nbyki stawia na nogi”. Jak byki –*to pewnie i owce.\n|\nKrowa Rozalia zabrała się więc do przygotowania naparu dla przyjaciółki, nie\nprzestając cały czas mówić.\nWoda gotowała się już w najlepsze, a para unosiła pokrywkę garnka: puff,#puff,#puff...\nRozalia dosypała do wody solidną garść ziół: #szussss... *\n|\nByła to specjalna mieszanka szałwii, rumianku, babki i dziurawca z dodatkiem\nekologicznej trawy „Prosto od chłopa”.\n–*Nic się nie martw! Napar babci Arietty zaraz będzie gotowy –*powiedziała krowa,\nmieszając w garnku wszystkie niezbędne składniki i dodając jak zaklęcie swoje:\n–#Muuuuu... *\n|\n„Trochę już za późno na zaniesienie naparu do owcy... Chyba że obudzę byka, on\r\nnie boi się ciemności” –*pomyślała krowa i zamuczała –*oczywiście po krowiemu:\n–#Muuuuu... *";
        // Keys 0, 4 and 6 hold 62, 39 and 25 values, one per token of page one, and of pages three
        // and four up to their closing '–#Muuuuu... *'. Key 1's 27 values begin with the 26 words
        // of page two through 'garnka:'. Key 2's 7 values cover 'Rozalia' through 'ziół:'. The
        // lone-0 keys 3, 5 and 7 follow the keys of pages two, three and four, at each page's
        // closing '#... *' segment. Keys 0, 2, 4 and 6 reuse the numbers that
        // Level7_Starszak_Sluchaj gives the same words.
        _timeline = new Dictionary<int, List<float>>()
        {
            {
                0,
                new List<float>
                {
                    0.321f, 0.467f, 0.525f, 0.729f, 0.233f, 0.175f, 0.846f, 0.262f, 0.642f, 0.263f, 0.963f, 0.175f,
                    0.759f, 0.146f, 0.584f, 0.263f, 0.233f, 0.584f, 1.079f, 0.35f, 0.204f, 0.7f, 0.233f, 0.525f,
                    1.138f, 0.379f, 0.438f, 0.759f, 0.35f, 0.467f, 0.496f, 0.204f, 0.146f, 0.175f, 0.117f, 0.35f,
                    0.671f, 0.204f, 0.642f, 0.759f, 0.117f, 0.379f, 0.876f, 1.167f, 0.729f, 0.584f, 1.109f, 0.35f,
                    0.292f, 0.35f, 0.584f, 0.7f, 0.35f, 0.321f, 0.117f, 0.846f, 0.35f, 0.729f, 0.175f, 0.292f, 0.146f,
                    0.525f
                }
            },
            {
                1,
                new List<float>
                {
                    0.421f, 0.509f, 0.443f, 0.221f, 0.177f, 0.177f, 0.708f, 0.487f, 0.199f, 0.775f, 0.199f, 0.863f,
                    0.332f, 0.31f, 1.97f, 0.465f, 0.465f, 0.177f, 0.155f, 0.089f, 1.018f, 0.221f, 0.354f, 0.598f, 0.642f, 0.753f, 1.24f
                }
            },
            {
                2,
                new List<float>
                {
                    0.598f, 0.554f, 0.133f, 0.199f, 0.576f, 0.753f, 1.24f
                }
            },
            {
                3,
                new List<float>
                {
                    0
                }
            },
            {
                4,
                new List<float>
                {
                    0.342f, 0.158f, 0.578f, 0.657f, 1.051f, 1.156f, 0.972f, 0.132f, 1.025f, 0.21f, 0.605f, 0.946f,
                    0.446f, 0.499f, 0.21f, 1.577f, 0.315f, 0.237f, 0.289f, 0.683f, 0.657f, 0.499f, 0.762f, 0.526f,
                    0.263f, 1.025f, 0.631f, 0.394f, 0.736f, 0.158f, 0.605f, 0.631f, 0.657f, 1.156f, 0.21f, 0.683f,
                    0.394f, 0.736f, 0.919f
                }
            },
            {
                5,
                new List<float>
                {
                    0
                }
            },
            {
                6,
                new List<float>
                {
                    0.422f, 0.233f, 0.262f, 0.378f, 0.131f, 0.553f, 0.451f, 0.175f, 1.019f, 0.699f, 0.248f, 0.51f,
                    0.655f, 0.277f, 0.291f, 0.32f, 0.189f, 1.165f, 0.524f, 0.364f, 0.175f, 0.83f, 0.801f, 0.16f, 1.034f
                }
            },
            {
                7,
                new List<float>
                {
                    0
                }
            }
        };
    }
}
