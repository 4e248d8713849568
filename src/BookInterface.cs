/*
 * Drives a shared on-screen control bar: a settings button that goes into or back out of the book
 * interface scene, and next/previous arrows that page through book scenes. Start reads scene state
 * from SceneLoader, subscribes the three BrodcastCollider buttons and decides which icons and
 * arrows are visible. The input handlers then enlarge a pressed button and swap its paired
 * green/orange icons. The settings button saves a redirect level on the way in and reads it back
 * when pressed inside the interface. On Android, Update routes the Menu and Escape keys to the
 * settings button.
 */
using System;
using UnityEngine;

public class BookInterface : MonoBehaviour
{
    public BrodcastCollider settings;
    public GameObject greenIcon;
    public GameObject orangeIcon;

    public BrodcastCollider next;
    public GameObject nextGreen;
    public GameObject nextOrange;

    public BrodcastCollider previous;
    public GameObject previousGreen;
    public GameObject previousOrange;

    /// <summary>
    /// Set once in Start and true when the current scene is the book interface itself; it decides
    /// which way the settings button goes.
    /// </summary>
    private bool isInterfaceLoaded;

    void Awake()
    {
    }

    // Use this for initialization
    void Start()
    {
        isInterfaceLoaded = SceneLoader.Instance.IsBookInterfaceLoaded();

        settings.Input += new BrodcastCollider.InputEventHandler(SettingsAction);
        next.Input += new BrodcastCollider.InputEventHandler(NaviAction);
        previous.Input += new BrodcastCollider.InputEventHandler(NaviAction);

        // Only one icon of the pair is switched on here. SwitchArrows later toggles both, so they
        // swap cleanly only if the other icon starts inactive in the scene.
        if (isInterfaceLoaded)
        {
            greenIcon.SetActive(true);
        }
        else
        {
            orangeIcon.SetActive(true);
        }

        // The next arrow needs both a book scene and a following scene, while the previous arrow
        // needs only a book scene.
        next.gameObject.SetActive(SceneLoader.Instance.IsBookScene());
        if (next.gameObject.activeSelf)
        {
            next.gameObject.SetActive(SceneLoader.Instance.IsNextScene());
        }

        previous.gameObject.SetActive(SceneLoader.Instance.IsBookScene());
    }

    /// <summary>
    /// Both arrows share this handler, and the sender picks which icon pair toggles. Press or focus
    /// enlarges the arrow and toggles its pair; release or focus loss restores the size and toggles
    /// the pair again. A press followed by a release therefore leaves the icons as they were.
    /// </summary>
    private void NaviAction(InputPhase inputPhase, BrodcastCollider brodcastCollider)
    {
        switch (inputPhase)
        {
            case InputPhase.InputBegan:
                ScaleFocusObject(brodcastCollider.gameObject, true);
                if (brodcastCollider == next)
                {
                    SwitchArrows(nextGreen);
                    SwitchArrows(nextOrange);
                }
                else if (brodcastCollider == previous)
                {
                    SwitchArrows(previousGreen);
                    SwitchArrows(previousOrange);
                }
                break;
            case InputPhase.InputFocusOn:
                ScaleFocusObject(brodcastCollider.gameObject, true);
                if (brodcastCollider == next)
                {
                    SwitchArrows(nextGreen);
                    SwitchArrows(nextOrange);
                }
                else if (brodcastCollider == previous)
                {
                    SwitchArrows(previousGreen);
                    SwitchArrows(previousOrange);
                }
                break;

            case InputPhase.InputFocusOff:
                ScaleFocusObject(brodcastCollider.gameObject, false);
                if (brodcastCollider == next)
                {
                    SwitchArrows(nextGreen);
                    SwitchArrows(nextOrange);
                }
                else if (brodcastCollider == previous)
                {
                    SwitchArrows(previousGreen);
                    SwitchArrows(previousOrange);
                }
                break;

            case InputPhase.InputEnded:
                ScaleFocusObject(brodcastCollider.gameObject, false);
                if (brodcastCollider == next)
                {
                    SwitchArrows(nextGreen);
                    SwitchArrows(nextOrange);
                    // The scene changes only on InputEnded, after the icons are toggled back.
                    SceneLoader.Instance.LoadNextScene();
                }
                else if (brodcastCollider == previous)
                {
                    SwitchArrows(previousGreen);
                    SwitchArrows(previousOrange);
                    SceneLoader.Instance.LoadPreviousScene();
                }
                break;
        }
    }

    private void ScaleFocusObject(GameObject go, bool scale)
    {
        if (scale)
        {
            // Enlarges x and y by 20% and leaves z at 1.
            go.transform.localScale = new Vector3(1.2f, 1.2f, 1f);
        }
        else
        {
            go.transform.localScale = new Vector3(1f, 1f, 1f);
        }
    }

    private void SwitchArrows(GameObject go)
    {
        // Flips the object's own active flag, so calling it on both icons of a pair swaps which
        // one shows.
        go.SetActive(!go.activeSelf);
    }

    /// <summary>
    /// Acts on press, not release. Inside the interface it returns to the level stored in
    /// Preferences; elsewhere it first stores the current level index so that the return trip can
    /// find it. The sender argument is never read, which lets Update call this with null.
    /// </summary>
    private void SettingsAction(InputPhase inputPhase, BrodcastCollider brodcastCollider)
    {
        switch (inputPhase)
        {
            case InputPhase.InputBegan:
                ScaleFocusObject(settings.gameObject, true);
                SwitchArrows(greenIcon);
                SwitchArrows(orangeIcon);

                if (isInterfaceLoaded)
                {
                    Application.LoadLevel(Preferences.Instance.GetInterfaceRedirectLevel());
                }
                else
                {
                    Preferences.Instance.SetInterfaceRedirectLevel(Application.loadedLevel);
                    SceneLoader.Instance.LoadBookInterface();
                }

                break;
            case InputPhase.InputEnded:

                break;
        }
    }


    private void Update()
    {
        if (Application.platform == RuntimePlatform.Android)
        {
            // Android only. Escape on the Koncowa scene goes straight to MainMenu instead of
            // through the settings route.
            if (Input.GetKeyDown(KeyCode.Escape) && Application.loadedLevelName == "Koncowa")
            {
                Application.LoadLevel("MainMenu");
            }
            else if (Input.GetKeyDown(KeyCode.Menu) || (Input.GetKeyDown(KeyCode.Escape) && Application.loadedLevelName.IndexOf("Level") != 0)) // NOT LEVEL
            {
                // Reached by Menu, or by Escape on a scene whose name does not start with Level
                // (IndexOf is -1 or above 0). Escape inside a Level scene does nothing here.
                if (settings != null)
                {
                    SettingsAction(InputPhase.InputBegan, null);
                }
            }
        }
    }
}
