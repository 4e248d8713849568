/// <summary>
/// Gives _text a three-section passage whose sound words are joined by '#', and gives _timeline one
/// list per run of plain words, with key numbers continuing across the '|' breaks.
/// </summary>
public class Level5_Starszak_CzytamyRazem : NarrationData {
    public Level5_Starszak_CzytamyRazem()
    {

    }

    public override void init() {
        // Each '#' group, such as 'Puff,#puff,#puff...', gets no value, and a ' *' after a group
        // is followed by a key holding just 0.
        _text = @"Rozalia zamilkła i powoli zaczęły do niej docierać słowa owcy. Pomyślała, jak
niewiele było trzeba, żeby wmówić sobie chorobę Joli: najpierw siatka z lekami
w rękach barana, potem krótkie, trochę zachrypnięte „Beee” przez telefon na powitanie
i wreszcie wspomnienie wczorajszego koncertu.
|
Krowa zawstydziła się lekko, ale po chwili zaczęła się cichutko śmiać –*z siebie
i ze swojej wybujałej wyobraźni:
–#Hihihi,#muuu,#hihihi,#muuu... *
|
Byk sapał przez sen:
–#Puff,#puff,#puff...
Krowa chichotała coraz głośniej. Obraz wiszący nad łóżkiem zaczął się niebezpiecznie
bujać w tę i z powrotem: jupp,#fiupp,#jupp,#fiupp... *";
        // Worked trace: key 0 has 41 values for section one's 41 words, key 1 has 18 up to
        // 'wyobraźni:', key 2 is the zero after the first ' *', key 3 has 4 for 'Byk sapał przez
        // sen:', key 4 has 17 up to 'powrotem:', and key 5 is the last zero.
        _timeline = new System.Collections.Generic.Dictionary<int,System.Collections.Generic.List<float>>{{0,new System.Collections.Generic.List<float>{0.679f,1.663f,0.234f,0.492f,0.492f,0.094f,0.234f,0.469f,0.515f,1.218f,1.405f,0.445f,0.609f,0.328f,0.75f,0.468f,0.632f,0.328f,0.515f,1.078f,0.585f,0.468f,0.164f,0.492f,0.117f,0.398f,1.218f,0.375f,0.468f,0.328f,0.937f,0.492f,0.352f,0.468f,0.187f,1.031f,0.187f,0.586f,0.796f,0.656f,0.843f}},{1,new System.Collections.Generic.List<float>{0.859f,0.907f,0.223f,1.13f,0.27f,0.159f,0.668f,0.605f,0.271f,0.462f,1.098f,0.127f,0.907f,0.143f,0.127f,0.684f,0.891f,1.337f}},{2,new System.Collections.Generic.List<float>{0f}},{3,new System.Collections.Generic.List<float>{1.187f,0.739f,0.247f,1.366f}},{4,new System.Collections.Generic.List<float>{0.403f,0.627f,0.493f,1.097f,0.761f,0.426f,0.246f,0.918f,0.493f,0.179f,0.851f,0.717f,0.202f,0.582f,0.179f,0.201f,0.672f}},{5,new System.Collections.Generic.List<float>{0f}}};
	}
}
