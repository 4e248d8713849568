/*
 * Supplies one narration page: init fills the inherited _text with a passage split by lone "|"
 * lines into three sections, and fills _timeline with one float list per section, keyed 0 to 2 in
 * section order. The constructor sets nothing, so both fields stay as NarrationData leaves them
 * until init runs.
 */
using System.Collections.Generic;

public class Level5_Starszak_Sluchaj : NarrationData
{
    public Level5_Starszak_Sluchaj() { }

    public override void init()
    {
        // Line breaks here mix \r\n and plain \n; neither adds a word when the text is split on
        // whitespace.
        _text = "Rozalia zamilkła i powoli zaczęły do niej docierać słowa owcy. Pomyślała, jak\r\nniewiele było trzeba, żeby wmówić sobie chorobę Joli: najpierw siatka z lekami\r\nw rękach barana, potem krótkie, trochę zachrypnięte „Beee” przez telefon na powitanie\ni wreszcie wspomnienie wczorajszego koncertu.\n|\nKrowa zawstydziła się lekko, ale po chwili zaczęła się cichutko śmiać –*z siebie\ni ze swojej wybujałej wyobraźni:\n–*Hihihi, muuu, hihihi, muuu...\n|\nByk sapał przez sen:\n–*Puff, puff, puff...\nKrowa chichotała coraz głośniej. Obraz wiszący nad łóżkiem zaczął się niebezpiecznie\nbujać w tę i z powrotem: jupp, fiupp, jupp, fiupp...";

        // Each list has as many values as its section has whitespace-separated words: section 0
        // runs from "Rozalia" to "koncertu." in 41 words, and key 0 holds 41 values, so a word
        // added to or removed from _text needs a matching value here to keep the counts equal.
        _timeline = new Dictionary<int, List<float>>
        {
           {0, new List<float>{0.679f, 1.663f, 0.234f, 0.492f, 0.492f, 0.094f, 0.234f, 0.469f, 0.515f, 1.218f, 1.405f, 0.445f, 0.609f, 0.328f, 0.75f, 0.468f, 0.632f, 0.328f, 0.515f, 1.078f, 0.585f, 0.468f, 0.164f, 0.492f, 0.117f, 0.398f, 1.218f, 0.375f, 0.468f, 0.328f, 0.937f, 0.492f, 0.352f, 0.468f, 0.187f, 1.031f, 0.187f, 0.586f, 0.796f, 0.656f, 0.843f}},
           {1, new List<float>{0.859f, 0.907f, 0.223f, 1.13f, 0.27f, 0.159f, 0.668f, 0.605f, 0.271f, 0.462f, 1.098f, 0.127f, 0.907f, 0.143f, 0.127f, 0.684f, 0.891f, 1.337f, 0.684f, 1.56f, 0.828f, 2.228f}},
           {2, new List<float>{1.187f, 0.739f, 0.247f, 1.366f, 1.948f, 1.904f, 2.195f, 0.403f, 0.627f, 0.493f, 1.097f, 0.761f, 0.426f, 0.246f, 0.918f, 0.493f, 0.179f, 0.851f, 0.717f, 0.202f, 0.582f, 0.179f, 0.201f, 0.672f, 0.829f, 1.008f, 1.12f, 1.164f}} 
        };

    }
}
