public class Level4_Maluch_CzytamyRazem : NarrationData {
    public Level4_Maluch_CzytamyRazem()
    {

    }

    public override void init() {
        _text = @"–*Oj, naprawdę nie jest źle... –*wybeczała owca:
#beeeeee *";
        _timeline = new System.Collections.Generic.Dictionary<int,System.Collections.Generic.List<float>>{{0,new System.Collections.Generic.List<float>{0.828f,0.721f,0.239f,0.103f,0.767f,0.688f,0.566f}},{1,new System.Collections.Generic.List<float>{0f}}};
	}
}
