using UnityEngine;

/// <summary>
/// The player's choices, kept in PlayerPrefs so that they outlive scene loads.
/// </summary>
public class Preferences
{
    private static Preferences instance = new Preferences();

    public static Preferences Instance
    {
        get { return instance; }
    }

    /// <summary>
    /// 0 maluch, 1 starszak (Enums.ChildLevel).
    /// </summary>
    public void SetChildLevel(int level)
    {
        PlayerPrefs.SetInt("ChildLevel", level);
    }

    public int GetChildLevel()
    {
        return PlayerPrefs.GetInt("ChildLevel");
    }

    /// <summary>
    /// 1 Czytaj, 2 Sluchaj, 3 CzytamyRazem (Enums.ReadingPref).
    /// </summary>
    public void SetPlayerReadingPrefs(int readingPref)
    {
        PlayerPrefs.SetInt("ReadingPrefs", readingPref);
    }

    public int GetPlayerReadingPrefs()
    {
        return PlayerPrefs.GetInt("ReadingPrefs");
    }

    public void SetInterfaceRedirectLevel(int level)
    {
        PlayerPrefs.SetInt("InterfaceRedirectLevel", level);
    }

    public int GetInterfaceRedirectLevel()
    {
        return PlayerPrefs.GetInt("InterfaceRedirectLevel");
    }

    public void SetBonusRedirectLevel(int level)
    {
        PlayerPrefs.SetInt("BonusRedirectLevel", level);
    }

    public int GetBonusRedirectLevel()
    {
        return PlayerPrefs.GetInt("BonusRedirectLevel");
    }

    /// <summary>
    /// The soundtrack states tell whether the mute switch is on: 1 silences the music, so On
    /// (music playing) stores 0 and Off stores 1.
    /// </summary>
    public int GetBookSoundtrackState()
    {
        return PlayerPrefs.GetInt("BookSoundtrackState");
    }

    public void SetBookSoundtrackOn()
    {
        PlayerPrefs.SetInt("BookSoundtrackState", (int)AudioGamesSoundtrackState.OFF);
    }

    public void SetBookSoundtrackOff()
    {
        PlayerPrefs.SetInt("BookSoundtrackState", (int)AudioGamesSoundtrackState.ON);
    }

    public int GetGamesSoundtrackState()
    {
        return PlayerPrefs.GetInt("GamesSoundtrackState");
    }

    public void SetGamesSoundtrackOn()
    {
        PlayerPrefs.SetInt("GamesSoundtrackState", (int)AudioGamesSoundtrackState.OFF);
    }

    public void SetGamesSoundtrackOff()
    {
        PlayerPrefs.SetInt("GamesSoundtrackState", (int)AudioGamesSoundtrackState.ON);
    }

    /// <summary>
    /// A page's bonus, found or not, stored under the page's scene name.
    /// </summary>
    public void SetBonusFound(string level)
    {
        PlayerPrefs.SetInt("Bonus" + level, 1);
    }

    public bool IsBonusFound(string level)
    {
        return PlayerPrefs.GetInt("Bonus" + level) == 1;
    }

    public void ResetBonus(string level)
    {
        PlayerPrefs.DeleteKey("Bonus" + level);
    }
}
