/*
 * Routes static text lookups by id to one shared ShortTexts instance.
 */
using UnityEngine;


public class SimpleTextsSource : MonoBehaviour {
    private static ShortTexts shortTextsSource = new ShortTexts();


    public static string getTextById(string translationId) {
        return shortTextsSource.getTranslation(translationId);
    }
}
