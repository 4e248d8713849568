/*
 * Runs the book interface menu, with fixed buttons for main menu, bonus card, games menu and
 * soundtrack, plus a list of level buttons. Start subscribes every button, shows the soundtrack
 * mark from the stored setting and, for the Starszak child level, puts alternate buttons into two
 * level slots. Fixed buttons show their green mark on press, clear it on focus loss and load their
 * scene on release. Level buttons play their animation on press, then load a level by their
 * position in levels, so list order is the level offset.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class BookInterfaceNavi : MonoBehaviour 
{
    public BrodcastCollider mainMenu;
    public GameObject mainMenuGreen;

    public BrodcastCollider bonusCard;
    public GameObject bonusCardGreen;

    public BrodcastCollider gamesMenu;
    public GameObject gamesMenuGreen;

    public BrodcastCollider audioSwitch;
    public GameObject audioSwitchGreen;

    /// <summary>
    /// A button's index here is the offset passed to LoadOffsetLevel. Start reads entries 4 and 6,
    /// so the list needs at least seven entries, and levelSwitchS needs at least two.
    /// </summary>
    public List<BrodcastCollider> levels = new List<BrodcastCollider>();
    public List<BrodcastCollider> levelSwitchS = new List<BrodcastCollider>();

	// Use this for initialization
	void Start () 
    {
        mainMenu.Input += new BrodcastCollider.InputEventHandler(ButtonAction);
        bonusCard.Input += new BrodcastCollider.InputEventHandler(ButtonAction);
        gamesMenu.Input += new BrodcastCollider.InputEventHandler(ButtonAction);
        audioSwitch.Input += new BrodcastCollider.InputEventHandler(ButtonAction);
        for(int i = 0; i < levels.Count; i++)
        {
            levels[i].Input += new BrodcastCollider.InputEventHandler(LevelAction);
        }
        levelSwitchS[0].Input += new BrodcastCollider.InputEventHandler(LevelAction);
        levelSwitchS[1].Input += new BrodcastCollider.InputEventHandler(LevelAction);

        // A stored ON shows the green mark; the tap handler below reads the same value to
        // choose between playing and stopping the music.
        if (Preferences.Instance.GetBookSoundtrackState() == (int)AudioGamesSoundtrackState.ON)
        {
            audioSwitchGreen.SetActive(true);            
        }
        else
        {
            audioSwitchGreen.SetActive(false);
        }

        // For starszak, slots 4 and 6 are swapped to the alternate buttons so they load the
        // same offsets; because levelSwitchS is always subscribed, both sets call LevelAction.
        if (Preferences.Instance.GetChildLevel() == (int)Enums.ChildLevel.Starszak)
        {
            levelSwitchS[0].gameObject.SetActive(true);
            levelSwitchS[1].gameObject.SetActive(true);
            levels[4].gameObject.SetActive(false);
            levels[6].gameObject.SetActive(false);
            levels[4] = levelSwitchS[0];
            levels[6] = levelSwitchS[1];
        }
        else
        {
            levelSwitchS[0].gameObject.SetActive(false);
            levelSwitchS[1].gameObject.SetActive(false);
            levels[4].gameObject.SetActive(true);
            levels[6].gameObject.SetActive(true);
        }
	}

    private void SwitchLevel1()
    {
        
    }

    /// <summary>
    /// Only the press matters. Each press starts a new LevelLoader coroutine by name and passes it
    /// the tapped button.
    /// </summary>
    private void LevelAction(InputPhase inputPhase, BrodcastCollider brodcastCollider)
    {
        switch (inputPhase)
        {
            case InputPhase.InputBegan:
                StartCoroutine("LevelLoader", brodcastCollider);
                break;
            case InputPhase.InputFocusOff:
                break;
            case InputPhase.InputEnded:
                break;
        }
    }

    /// <summary>
    /// Plays the button's default animation, waits half a second of scaled time, then loads the
    /// level whose offset is the button's index in levels. For Starszak the alternate buttons
    /// occupy slots 4 and 6 after Start, so they resolve to those offsets; a button absent from the
    /// list yields -1.
    /// </summary>
    IEnumerator LevelLoader(BrodcastCollider brodcastCollider)
    {        
        brodcastCollider.gameObject.animation.Play();
        yield return new WaitForSeconds(0.5f); //wait awhile
        SceneLoader.Instance.LoadOffsetLevel(levels.IndexOf(brodcastCollider)); 
    }

    /// <summary>
    /// Press shows a button's green mark, focus loss clears it, and release navigates. The
    /// soundtrack button acts entirely on press and ignores the other phases.
    /// </summary>
    private void ButtonAction(InputPhase inputPhase, BrodcastCollider brodcastCollider)
    {
        switch (inputPhase)
        {
            case InputPhase.InputBegan:
                if (brodcastCollider == mainMenu)
                {
                    mainMenuGreen.SetActive(true);
                }
                else if (brodcastCollider == bonusCard)
                {
                    bonusCardGreen.SetActive(true);
                }
                else if (brodcastCollider == gamesMenu)
                {
                    gamesMenuGreen.SetActive(true);
                }
                else if (brodcastCollider == audioSwitch)
                {
                    // Branches on the stored state the same way Start does. Music is found by
                    // camera name, so only cameras named exactly Main Camera are played or
                    // stopped, and each of them must carry an AudioSource.
                    if (Preferences.Instance.GetBookSoundtrackState() == (int)AudioGamesSoundtrackState.ON)
                    {
                        audioSwitchGreen.SetActive(false);
                        Preferences.Instance.SetBookSoundtrackOn();

                        foreach (Camera cam in Camera.allCameras)
                        {
                            if (cam.name == "Main Camera")
                            {
                                cam.audio.Play();
                            }
                        }
                    }
                    else
                    {
                        audioSwitchGreen.SetActive(true);
                        Preferences.Instance.SetBookSoundtrackOff();

                        foreach (Camera cam in Camera.allCameras)
                        {
                            if (cam.name == "Main Camera")
                            {
                                cam.audio.Stop();
                            }
                        }
                    }
                }
                break;
            case InputPhase.InputFocusOff:
                if (brodcastCollider == mainMenu)
                {
                    mainMenuGreen.SetActive(false);
                }
                else if (brodcastCollider == bonusCard)
                {
                    bonusCardGreen.SetActive(false);
                }
                else if (brodcastCollider == gamesMenu)
                {
                    gamesMenuGreen.SetActive(false);
                }
                else if (brodcastCollider == audioSwitch)
                {
                }
                break;

            case InputPhase.InputEnded:
                if (brodcastCollider == mainMenu)
                {
                    mainMenuGreen.SetActive(false);
                    SceneLoader.Instance.LoadMainMenu();
                }
                else if (brodcastCollider == bonusCard)
                {
                    // Passes the interface's saved return level on to the bonus redirect slot
                    // before the bonus card scene loads.
                    Preferences.Instance.SetBonusRedirectLevel(Preferences.Instance.GetInterfaceRedirectLevel());
                    SceneLoader.Instance.LoadBonusCard();
                }
                else if( brodcastCollider == gamesMenu)
                {
                    SceneLoader.Instance.LoadGameMenu();
                }
                else if (brodcastCollider == audioSwitch)
                {
                }                
                break;
        }
    }
}
