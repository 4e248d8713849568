/*
 * Builds a fixed string-to-string table in the constructor and looks texts up by id, falling back
 * to the id itself when it is absent. Every entry maps a key to an identical value, so a lookup
 * returns the id unchanged in every case.
 */
using System.Collections.Generic;

public class ShortTexts {

    /// <summary>
    /// Filled once in the constructor; nothing in this class changes it afterwards.
    /// </summary>
    private Dictionary<string, string> _shortTexts;

    public ShortTexts() {
        // Dictionary.Add throws ArgumentException on a duplicate key, so each id may appear only
        // once below.
        Dictionary<string, string> dict = new Dictionary<string, string>();
        dict.Add("Dla malucha", "Dla malucha");
        dict.Add("Czytaj", "Czytaj");
        dict.Add("Słuchaj", "Słuchaj");
        dict.Add("Wieczorne rozmowy", "Wieczorne rozmowy");
        dict.Add("owcy i krowy", "owcy i krowy");
        dict.Add("Czytamy razem", "Czytamy razem");
        dict.Add("Dla starszaka", "Dla starszaka");
        dict.Add("Gry i zabawy", "Gry i zabawy");
        dict.Add("By przygoda nie szła w las, przeczytajmy jeszcze raz!", "By przygoda nie szła w las, przeczytajmy jeszcze raz!");
        dict.Add("Chyba, że masz chęć na gry. Kto dziś wygra? Pewnie TY.", "Chyba, że masz chęć na gry. Kto dziś wygra? Pewnie TY.");

        dict.Add("kukułka", "kukułka");
        dict.Add("kaczuszka", "kaczuszka");
        dict.Add("myszka", "myszka");
        dict.Add("budzik", "budzik");
        dict.Add("telefon komórkowy", "telefon komórkowy");
        dict.Add("lampka", "lampka");
        dict.Add("zegar", "zegar");
        dict.Add("radio", "radio");
        dict.Add("telefon", "telefon");
        dict.Add("filiżanka", "filiżanka");
        dict.Add("suszarka", "suszarka");
        dict.Add("słoik", "słoik");
        dict.Add("spinka", "spinka");
        dict.Add("okulary", "okulary");
        dict.Add("kinkiet", "kinkiet");

        dict.Add("Puzzle", "Puzzle");
        dict.Add("Znajdź różnice", "Znajdź różnice");
        dict.Add("Układanka", "Układanka");

        dict.Add("Poziom 1", "Poziom 1");
        dict.Add("Poziom 2", "Poziom 2");
        dict.Add("Poziom 3", "Poziom 3");

        dict.Add("Lite", "Lite");

        _shortTexts = dict;

    }


    /// <summary>
    /// An unknown id such as "Poziom 4" comes back as "Poziom 4"; a null id makes ContainsKey throw
    /// ArgumentNullException.
    /// </summary>
    public string getTranslation(string translationId) {
        if (_shortTexts.ContainsKey(translationId)) {
            return _shortTexts[translationId];
        } else {
            return translationId;
        }
    }



}
