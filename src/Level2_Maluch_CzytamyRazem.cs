/*
 * Sets the passage, with '*' after the dash and '#' before the closing beeeeee, plus float lists
 * under keys 0 and 1.
 */
using System.Collections.Generic;

public class Level2_Maluch_CzytamyRazem : NarrationData {
    public Level2_Maluch_CzytamyRazem(){

    }
    public override void init () {
        _text = "Owca na to jej odpowie:\n–*To ja pytam jak twe zdrowie! Dawno nie widziałam cię!\nI dodaje krótkie:\n#beeeeee";

        // Key 0 has 18 values, as many as the words before '#beeeeee' with '–*To' counted once.
        // Key 1 holds a single 0.
        _timeline = new Dictionary<int, List<float>>()
        {
            {0, new List<float> {0.533f, 0.267f, 0.154f, 0.154f, 1.685f, 0.122f, 0.219f, 0.599f, 0.267f, 0.235f, 0.559f, 0.3f, 0.202f, 0.543f, 0.534f, 0.097f, 0.462f, 0.429f}},
            {1, new List<float> {0}}
        };    
    }
}
