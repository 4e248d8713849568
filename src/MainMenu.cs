/*
 * Runs the main menu scene: two buttons, maluch and starszak, each lift patyk and open a navigator
 * of three choice buttons, and each choice stores a child level and reading mode in Preferences
 * and then loads a scene. The logo and help buttons slide the background up to show a scrolling
 * text, and link buttons open a URL. Input arrives as InputPhase callbacks from BrodcastCollider
 * objects subscribed in Start. Handlers only set targets and flags; Update eases objects toward
 * those targets, and coroutines handle the timed and per-button animation. One naviExpanded flag
 * serves both navigators, so the order in which DictionaryMove coroutines start decides whether
 * each one expands or collapses.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class MainMenu : MonoBehaviour {
    //Main actions uses
    public BrodcastCollider maluch;
    /// <summary>
    /// Start is captured in Start, Expected is 150 units higher, and Current is the target that the
    /// move methods ease toward; the button handlers set it to one of the other two.
    /// </summary>
    private Vector3 maluchStartPosition;
    private Vector3 maluchExpectedPosition;
    private Vector3 maluchCurrentPosition;
    public BrodcastCollider starszak;
    private Vector3 starszakStartPosition;
    private Vector3 starszakExpectedPosition;
    private Vector3 starszakCurrentPosition;
    public GameObject patyk;
    private Vector3 patykStartPosition;
    private Vector3 patykExpectedPosition;
    private Vector3 patykCurrentPosition;

    /// <summary>
    /// Move flags keep Update easing an object; Active flags record which navigator is open, and
    /// each handler leaves at most one of them true.
    /// </summary>
    private bool maluchMove;
    private bool maluchActive;
    private bool starszakMove;
    private bool starszakActive;

    internal enum Move
    {
        Up,
        Down
    }
    //Navigators uses
    public GameObject naviM;
    public BrodcastCollider czytajM;
    public BrodcastCollider sluchajM;
    public BrodcastCollider czytamyRazemM;
    public GameObject naviS;
    public BrodcastCollider czytajS;
    public BrodcastCollider sluchajS;
    public BrodcastCollider czytamyRazemS;
    public BrodcastCollider games;

    public GameObject moveOutObject;
    /// <summary>
    /// Distance in world units that patyk, maluch and starszak rise when a navigator opens.
    /// </summary>
    private float moveLength = 150f;
    //Background move
    public GameObject bkgMove;
    /// <summary>
    /// When a text opens, bkgMove rises 867 units and pasekHelp drops 140; the Current fields hold
    /// whichever end the last action chose.
    /// </summary>
    private Vector3 bkgMoveStartPosition;
    private Vector3 bkgMoveExpectedPosition;
    private Vector3 bkgMoveCurrentPosition;
    public GameObject pasekHelp;
    private Vector3 pasekHelpStartPosition;
    private Vector3 pasekHelpExpectedPosition;
    private Vector3 pasekHelpCurrentPosition;
    public BrodcastCollider logo;
    public BrodcastCollider slideBack;
    public BrodcastCollider help;
    private bool backgroundMove;
    private bool pasekHelpMove;

    public BrodcastCollider aboutTextContainer;
    /// <summary>
    /// The text containers scroll from their captured start toward a fixed world y of 1286 (about)
    /// or 1290 (help), keeping x and z.
    /// </summary>
    private Vector3 aboutTextStartPosition;
    private Vector3 aboutTextMaxPosition;
    public BrodcastCollider helpTextContainer;
    private Vector3 helpTextStartPosition;
    private Vector3 helpTextMaxPosition;

    /// <summary>
    /// ButtonClickDelayer opens each of these links only after its button has been held for three
    /// seconds.
    /// </summary>
    public BrodcastCollider mail;
    private readonly string mailUrl = "mailto:contact@example-studio.example?subject=Halo,Rozalia!Lite%20Application&body=";
    public BrodcastCollider www;
    private readonly string wwwUrl = "http://www.example-studio.example";
    public BrodcastCollider rate;
    private readonly string rateUrl = "market://details?id=APP_ID_PLACEHOLDER";
    public BrodcastCollider facebook;
    private readonly string facebookUrl = "https://www.facebook.com/ExampleStudioPage/";

    //Dictionaries for navigation animation
    Dictionary<BrodcastCollider, Vector3> colapseMaluch = new Dictionary<BrodcastCollider, Vector3>();
    /// <summary>
    /// The colapse dictionaries hold each choice button's position as captured in InitDictionary;
    /// the expand ones hold fixed world targets, and both navigators share the same three.
    /// </summary>
    Dictionary<BrodcastCollider, Vector3> expandMaluch = new Dictionary<BrodcastCollider, Vector3>();
    Dictionary<BrodcastCollider, Vector3> colapseStarszak = new Dictionary<BrodcastCollider, Vector3>();
    Dictionary<BrodcastCollider, Vector3> expandStarszak = new Dictionary<BrodcastCollider, Vector3>();
    // The dictionary of each navigator's latest move; an earlier move on the same buttons stops.
    Dictionary<GameObject, Dictionary<BrodcastCollider, Vector3>> naviTargets = new Dictionary<GameObject, Dictionary<BrodcastCollider, Vector3>>();
    /// <summary>
    /// Key 0 is moveOutObject's target while a navigator is expanded and key 1 while none is;
    /// MoveOutContainer picks between them.
    /// </summary>
    Dictionary<int, Vector3> moveOutDict = new Dictionary<int, Vector3>()
    {
        { 0, new Vector3(-800, 0, -150)},
        { 1, new Vector3(0, 0, -150)}
    };
    /// <summary>
    /// One flag for both navigators; DictionaryMove reads it to choose expand or collapse and then
    /// flips it.
    /// </summary>
    private bool naviExpanded;

    /// <summary>
    /// True while the about or help text is shown; it blocks navigator expansion in DictionaryMove
    /// and the Android quit in Update.
    /// </summary>
    private bool textOpen;
    private delegate void OnNaviVisibleEventHandler();
    /// <summary>
    /// DictionaryMove raises this 0.3 s after a navigator toggles; Start subscribes
    /// MoveOutContainer.
    /// </summary>
    private event OnNaviVisibleEventHandler OnNaviVisible;

    /// <summary>
    /// localScale targets for the choice buttons: scaleUp when expanding, scaleDown when collapsing
    /// and in ResetDictScale.
    /// </summary>
    private Vector3 scaleUp = new Vector3(1f, 1f, 1f);
    private Vector3 scaleDown = new Vector3(1f, 1f, 1f);
    private Vector3 currentScale;

    /// <summary>
    /// Both text handlers use these: between InputBegan and InputEnded they hold the start y and
    /// time, and afterwards the drag distance and duration.
    /// </summary>
    private float textDragInertia;
    private float inertiaTiming;

    /// <summary>
    /// Scale of the link button pressed last, restored on release or focus loss; one field serves
    /// all four buttons.
    /// </summary>
    private Vector3 originalScale;

    /// <summary>
    /// Multiplied by Time.deltaTime to give the per-frame Lerp fraction; at 60 fps, 10 × 0.0167 ≈
    /// 0.17 of the remaining distance per frame.
    /// </summary>
    private float liftSpeed = 10f;


    private void Start()
    {
        // InitDictionary must run before anything moves, because the collapse targets are the
        // buttons' current positions.
        InitDictionary();
        // Adds a Slider component to this object; the text handlers later drive scrolling through
        // Slider.Instance.
        gameObject.AddComponent<Slider>();
        OnNaviVisible += MoveOutContainer;

        // Every target is derived from the scene's starting transforms; for example, a patyk
        // starting at y 200 gets an expected y of 350.
        patykStartPosition = patyk.transform.position;
        patykExpectedPosition = new Vector3(patykStartPosition.x, patykStartPosition.y + moveLength, patykStartPosition.z);
        maluchStartPosition = maluch.transform.position;
        maluchExpectedPosition = new Vector3(maluchStartPosition.x, maluchStartPosition.y + moveLength, maluchStartPosition.z);
        starszakStartPosition = starszak.transform.position;
        starszakExpectedPosition = new Vector3(starszakStartPosition.x, starszakStartPosition.y + moveLength, starszakStartPosition.z);

        bkgMoveStartPosition = bkgMove.transform.position;
        bkgMoveExpectedPosition = new Vector3(bkgMoveStartPosition.x, bkgMoveStartPosition.y + 867f, bkgMoveStartPosition.z);
        pasekHelpStartPosition = pasekHelp.transform.position;
        pasekHelpExpectedPosition = new Vector3(pasekHelpStartPosition.x, pasekHelpStartPosition.y - 140f, pasekHelpStartPosition.z);

        aboutTextStartPosition = aboutTextContainer.transform.position;
        aboutTextMaxPosition = new Vector3(aboutTextStartPosition.x, 1286, aboutTextStartPosition.z);
        helpTextStartPosition = helpTextContainer.transform.position;
        helpTextMaxPosition = new Vector3(helpTextStartPosition.x, 1290, helpTextStartPosition.z);

        // Each handler receives every InputPhase and acts only on the phases its switch lists.
        maluch.Input += Maluch;
        czytajM.Input += MethodSelector;
        sluchajM.Input += MethodSelector;
        czytamyRazemM.Input += MethodSelector;

        starszak.Input += Starszak;
        czytajS.Input += MethodSelector;
        sluchajS.Input += MethodSelector;
        czytamyRazemS.Input += MethodSelector;

        games.Input += MethodSelector;


        logo.Input += ButtonAction;
        slideBack.Input += SlideBackAction;
        help.Input += ButtonAction;

        aboutTextContainer.Input += AboutTextBehaviour;
        helpTextContainer.Input += HelpTextBehaviour;

        mail.Input += ButtonAction;
        www.Input += ButtonAction;
        rate.Input += ButtonAction;
        facebook.Input += ButtonAction;

        // audio is the AudioSource on this object; AutoAbout waits for it to finish.
        audio.Play();
        // AutoAbout opens the about text by itself unless SceneLoader reports a next scene.
        if (!SceneLoader.Instance.IsNextScene())
        {
            StartCoroutine("AutoAbout");
        }
    }

    /// <summary>
    /// Measures one drag of the help text. InputBegan records y and time and halts slow scroll and
    /// inertia. InputEnded turns these into a distance and duration for the Slider, then starts
    /// inertia. For example, y 400 at t 10.0 to y 520 at t 10.4 gives 120 over 0.4 s.
    /// </summary>
    private void HelpTextBehaviour(InputPhase inputPhase, BrodcastCollider brodcastCollider)
    {
        switch (inputPhase)
        {
            case InputPhase.InputBegan:
                textDragInertia = helpTextContainer.transform.position.y;
                inertiaTiming = Time.time;
                StopCoroutine("HelpSlowScroll");
                Slider.Instance.StopInertiaSlide();
                break;
            case InputPhase.InputEnded:
                textDragInertia = helpTextContainer.transform.position.y - textDragInertia;
                Slider.Instance.SetMainObjectDragValue(textDragInertia);
                inertiaTiming = Time.time - inertiaTiming;
                Slider.Instance.SetMainObjectDragTime(inertiaTiming);
                Slider.Instance.StartInertiaSlide();
                break;
        }
    }

    /// <summary>
    /// Same steps as HelpTextBehaviour, but for the about text and its AboutSlowScroll.
    /// </summary>
    private void AboutTextBehaviour(InputPhase inputPhase, BrodcastCollider brodcastCollider)
    {
        switch (inputPhase)
        {
            case InputPhase.InputBegan:
                textDragInertia = aboutTextContainer.transform.position.y;
                inertiaTiming = Time.time;
                StopCoroutine("AboutSlowScroll");
                Slider.Instance.StopInertiaSlide();
                break;
            case InputPhase.InputEnded:
                textDragInertia = aboutTextContainer.transform.position.y - textDragInertia;
                Slider.Instance.SetMainObjectDragValue(textDragInertia);
                inertiaTiming = Time.time - inertiaTiming;
                Slider.Instance.SetMainObjectDragTime(inertiaTiming);
                Slider.Instance.StartInertiaSlide();
                break;
        }
    }

    /// <summary>
    /// On release, returns the background and pasekHelp to their start and hides any open text. It
    /// rewinds that text to its start position so it opens at the top next time, then stops all
    /// scrolling.
    /// </summary>
    private void SlideBackAction(InputPhase inputPhase, BrodcastCollider brodcastCollider)
    {
        switch (inputPhase)
        {
            case InputPhase.InputBegan:
                break;
            case InputPhase.InputEnded:

                textOpen = false;
                pasekHelpCurrentPosition = pasekHelpStartPosition;
                bkgMoveCurrentPosition = bkgMoveStartPosition;
                backgroundMove = true;
                pasekHelpMove = true;

                if (aboutTextContainer.gameObject.activeSelf)
                {
                    aboutTextContainer.gameObject.SetActive(false);
                    aboutTextContainer.transform.position = aboutTextStartPosition;
                }
                if (helpTextContainer.gameObject.activeSelf)
                {
                    helpTextContainer.gameObject.SetActive(false);
                    helpTextContainer.transform.position = helpTextStartPosition;
                }

                // With textOpen now false, this toggles the active navigator again, so one that
                // collapsed when the text opened expands again.
                DictionaryMoveController();

                StopCoroutine("AboutSlowScroll");
                StopCoroutine("HelpSlowScroll");
                Slider.Instance.StopInertiaSlide();
                break;
        }
    }

    /// <summary>
    /// Shared by logo, help and the four link buttons. A link press scales the button up and
    /// schedules its URL to open after 3 s; ending the press or losing focus cancels that schedule.
    /// Any release, link buttons included, slides the background up and pasekHelp down.
    /// </summary>
    private void ButtonAction(InputPhase inputPhase, BrodcastCollider brodcastCollider)
    {
        switch (inputPhase)
        {
            case InputPhase.InputBegan:

                if (brodcastCollider == mail)
                {
                    StartCoroutine("ButtonClickDelayer", mailUrl);
                }
                if (brodcastCollider == www)
                {
                    StartCoroutine("ButtonClickDelayer", wwwUrl);
                }
                if (brodcastCollider == rate)
                {
                    StartCoroutine("ButtonClickDelayer", rateUrl);
                }
                if (brodcastCollider == facebook)
                {
                    StartCoroutine("ButtonClickDelayer", facebookUrl);
                }

                if (brodcastCollider == mail || brodcastCollider == www || brodcastCollider == rate || brodcastCollider == facebook)
                {
                    // x + x/100*10 equals 1.1x, so a scale of 2 becomes 2.2; the scale before the
                    // press is kept so that release restores it exactly.
                    originalScale = brodcastCollider.gameObject.transform.localScale;
                    brodcastCollider.gameObject.transform.localScale = new Vector3(brodcastCollider.gameObject.transform.localScale.x + (brodcastCollider.gameObject.transform.localScale.x / 100) * 10, brodcastCollider.gameObject.transform.localScale.y + (brodcastCollider.gameObject.transform.localScale.y / 100) * 10, brodcastCollider.gameObject.transform.localScale.z + (brodcastCollider.gameObject.transform.localScale.z / 100) * 10);
                }
                break;
            case InputPhase.InputFocusOff:
                if (brodcastCollider == mail || brodcastCollider == www || brodcastCollider == rate || brodcastCollider == facebook)
                {
                    // StopCoroutine with a name only stops coroutines that were started by name,
                    // which is why ButtonClickDelayer is started with a string.
                    StopCoroutine("ButtonClickDelayer");
                    brodcastCollider.gameObject.transform.localScale = originalScale;
                }
                break;
            case InputPhase.InputEnded:

                pasekHelpCurrentPosition = pasekHelpExpectedPosition;
                bkgMoveCurrentPosition = bkgMoveExpectedPosition;
                backgroundMove = true;
                pasekHelpMove = true;

                if (brodcastCollider == logo)
                {
                    // textOpen is set before DictionaryMoveController so that an expanded
                    // navigator collapses and all choice buttons shrink.
                    textOpen = true;
                    DictionaryMoveController();
                    // Stops the automatic open so that it can't trigger after the user has already
                    // opened a text.
                    StopCoroutine("AutoAbout");
                    // The Slider gets the container, its current position as start and the fixed
                    // max. The container appears 0.2 s later, and slow scroll begins after its own
                    // 1 s wait.
                    Slider.Instance.SetMainObject(aboutTextContainer.gameObject);
                    Slider.Instance.SetMainObjectStartPosition(aboutTextContainer.transform.position);
                    Slider.Instance.SetMainObjectMaxPosition(aboutTextMaxPosition);
                    StartCoroutine(NaviDelayer(aboutTextContainer.gameObject));
                    StartCoroutine("AboutSlowScroll", aboutTextContainer.gameObject);
                }

                if (brodcastCollider == help)
                {
                    textOpen = true;
                    DictionaryMoveController();
                    StopCoroutine("AutoAbout");
                    Slider.Instance.SetMainObject(helpTextContainer.gameObject);
                    Slider.Instance.SetMainObjectStartPosition(helpTextContainer.transform.position);
                    Slider.Instance.SetMainObjectMaxPosition(helpTextMaxPosition);
                    StartCoroutine(NaviDelayer(helpTextContainer.gameObject));
                    StartCoroutine("HelpSlowScroll", helpTextContainer.gameObject);
                }
                if (brodcastCollider == mail || brodcastCollider == www || brodcastCollider == rate || brodcastCollider == facebook)
                {
                    StopCoroutine("ButtonClickDelayer");
                    brodcastCollider.gameObject.transform.localScale = originalScale;
                }

                break;
        }
    }

    /// <summary>
    /// Each frame covers a fixed share of the remaining distance, slowing down near the target;
    /// motion stops once the rounded y values match.
    /// </summary>
    private void PasekHelpMove()
    {
        pasekHelp.transform.position = Vector3.Lerp(pasekHelp.transform.position, pasekHelpCurrentPosition, Time.deltaTime * liftSpeed);
        if (Mathf.Round(pasekHelp.transform.position.y) == Mathf.Round(pasekHelpCurrentPosition.y))
        {
            pasekHelpMove = false;
        }
    }

    /// <summary>
    /// Same easing as PasekHelpMove but with liftSpeed − 4 = 6, about 0.1 of the gap per frame at
    /// 60 fps.
    /// </summary>
    private void BackgroundMove()
    {
        bkgMove.transform.position = Vector3.Lerp(bkgMove.transform.position, bkgMoveCurrentPosition, Time.deltaTime * (liftSpeed - 4));
        if (Mathf.Round(bkgMove.transform.position.y) == Mathf.Round(bkgMoveCurrentPosition.y))
        {
            backgroundMove = false;
        }
    }

    /// <summary>
    /// Dictionary.Add throws on a duplicate key, so each choice-button field must reference a
    /// distinct collider.
    /// </summary>
    private void InitDictionary()
    {
        colapseMaluch.Add(czytajM, czytajM.transform.position);
        colapseMaluch.Add(sluchajM, sluchajM.transform.position);
        colapseMaluch.Add(czytamyRazemM, czytamyRazemM.transform.position);

        expandMaluch.Add(czytajM, new Vector3(500, 508, -502));
        expandMaluch.Add(sluchajM, new Vector3(500, 398, -522));
        expandMaluch.Add(czytamyRazemM, new Vector3(504, 285, -522));

        colapseStarszak.Add(czytajS, czytajS.transform.position);
        colapseStarszak.Add(sluchajS, sluchajS.transform.position);
        colapseStarszak.Add(czytamyRazemS, czytamyRazemS.transform.position);

        expandStarszak.Add(czytajS, new Vector3(500, 508, -502));
        expandStarszak.Add(sluchajS, new Vector3(500, 398, -522));
        expandStarszak.Add(czytamyRazemS, new Vector3(504, 285, -522));
    }

    /// <summary>
    /// On release, stores the child level and reading mode for the pressed button in Preferences,
    /// then plays its animation and loads the first book scene. The games button loads the game
    /// menu instead.
    /// </summary>
    private void MethodSelector(InputPhase inputPhase, BrodcastCollider brodcastCollider)
    {
        switch (inputPhase)
        {
            case InputPhase.InputBegan:
                break;
            case InputPhase.InputEnded:
                if (brodcastCollider == czytajM)
                {
                    Preferences.Instance.SetChildLevel((int)Enums.ChildLevel.Maluch);
                    Preferences.Instance.SetPlayerReadingPrefs((int)Enums.ReadingPref.Czytaj);
                    StartCoroutine("BookLoader", brodcastCollider.gameObject);
                }
                else if (brodcastCollider == sluchajM)
                {
                    Preferences.Instance.SetChildLevel((int)Enums.ChildLevel.Maluch);
                    Preferences.Instance.SetPlayerReadingPrefs((int)Enums.ReadingPref.Sluchaj);
                    StartCoroutine("BookLoader", brodcastCollider.gameObject);
                }
                else if (brodcastCollider == czytamyRazemM)
                {
                    Preferences.Instance.SetChildLevel((int)Enums.ChildLevel.Maluch);
                    Preferences.Instance.SetPlayerReadingPrefs((int)Enums.ReadingPref.CzytamyRazem);
                    StartCoroutine("BookLoader", brodcastCollider.gameObject);
                }
                else if (brodcastCollider == czytajS)
                {
                    Preferences.Instance.SetChildLevel((int)Enums.ChildLevel.Starszak);
                    Preferences.Instance.SetPlayerReadingPrefs((int)Enums.ReadingPref.Czytaj);
                    StartCoroutine("BookLoader", brodcastCollider.gameObject);
                }
                else if (brodcastCollider == sluchajS)
                {
                    Preferences.Instance.SetChildLevel((int)Enums.ChildLevel.Starszak);
                    Preferences.Instance.SetPlayerReadingPrefs((int)Enums.ReadingPref.Sluchaj);
                    StartCoroutine("BookLoader", brodcastCollider.gameObject);
                }
                else if (brodcastCollider == czytamyRazemS)
                {
                    Preferences.Instance.SetChildLevel((int)Enums.ChildLevel.Starszak);
                    Preferences.Instance.SetPlayerReadingPrefs((int)Enums.ReadingPref.CzytamyRazem);
                    StartCoroutine("BookLoader", brodcastCollider.gameObject);
                }
                else if (brodcastCollider == games)
                {
                    StartCoroutine("GamesLoader", brodcastCollider.gameObject);
                }
                break;
        }
    }

    /// <summary>
    /// Toggles whichever navigator is active, checking maluch first. While a text is open, it also
    /// shrinks all six choice buttons to scaleDown.
    /// </summary>
    private void DictionaryMoveController()
    {
        if (maluchActive)
        {
            StartCoroutine(DictionaryMove(naviM));
        }
        else if (starszakActive)
        {
            StartCoroutine(DictionaryMove(naviS));
        }
        if (textOpen)
        {
            StartCoroutine("ResetDictScale", colapseMaluch);
            StartCoroutine("ResetDictScale", colapseStarszak);
        }
    }

    /// <summary>
    /// Scales the buttons one after another; each loop ends when timer reaches 1, because Lerp then
    /// returns scaleDown exactly.
    /// </summary>
    private IEnumerator ResetDictScale(Dictionary<BrodcastCollider, Vector3> currentDict)
    {
        foreach (KeyValuePair<BrodcastCollider, Vector3> pair in currentDict)
        {
            float timer = 0;
            while (pair.Key.transform.localScale != scaleDown)
            {
                timer += Time.deltaTime * liftSpeed;
                pair.Key.transform.localScale = Vector3.Lerp(pair.Key.transform.localScale, scaleDown, timer);
                yield return new WaitForEndOfFrame();
            }
        }
    }

    /// <summary>
    /// Chooses collapse or expand from naviExpanded, then flips the flag and records the move in
    /// naviTargets before its first wait. Unity runs a coroutine up to its first yield inside
    /// StartCoroutine, so a caller that starts two moves in a row sees the flag already flipped by
    /// the first. After 0.3 s it raises OnNaviVisible and eases each button in turn.
    /// </summary>
    private IEnumerator DictionaryMove(GameObject navi)
    {
        // If navi is neither navigator the empty dictionary is used and nothing moves, but
        // naviExpanded still flips.
        Dictionary<BrodcastCollider, Vector3> currentDict = new Dictionary<BrodcastCollider, Vector3>();
        if (navi == naviM)
        {
            if (naviExpanded)
            {
                currentDict = colapseMaluch;
                currentScale = scaleDown;
            }
            else
            {
                currentDict = expandMaluch;
                currentScale = scaleUp;
            }
        }
        else if (navi == naviS)
        {
            if (naviExpanded)
            {
                currentDict = colapseStarszak;
                currentScale = scaleDown;
            }
            else
            {
                currentDict = expandStarszak;
                currentScale = scaleUp;
            }
        }
        // While a text is open, a collapsed navigator stays collapsed: the move ends before the
        // flag flips and before OnNaviVisible is raised.
        if (textOpen && !naviExpanded)
        {
            yield break;
        }
        naviExpanded = !naviExpanded;
        naviTargets[navi] = currentDict;
        yield return new WaitForSeconds(0.3f);
        if (OnNaviVisible != null)
        {
            OnNaviVisible();
        }

        foreach (KeyValuePair<BrodcastCollider, Vector3> pair in currentDict)
        {
            float timer = 0;
            // timer grows by Time.deltaTime × 10 each frame, so Lerp lands on the target exactly
            // after about 6 frames at 60 fps. The naviTargets check ends the loop early once a
            // newer move on this navigator has taken over.
            while (pair.Key.transform.position != pair.Value && naviTargets[navi] == currentDict)
            {
                timer += Time.deltaTime * liftSpeed;
                pair.Key.transform.position = Vector3.Lerp(pair.Key.transform.position, pair.Value, timer);
                pair.Key.transform.localScale = Vector3.Lerp(pair.Key.transform.localScale, currentScale, timer);
                yield return new WaitForEndOfFrame();
            }
        }
    }

    /// <summary>
    /// Runs after DictionaryMove has flipped naviExpanded, so the flag already shows the new state:
    /// expanded sends moveOutObject to key 0 and collapsed sends it to key 1.
    /// </summary>
    private void MoveOutContainer()
    {
        Vector3 targetPosition;
        if (naviExpanded)
        {
            targetPosition = moveOutDict[0];
        }
        else
        {
            targetPosition = moveOutDict[1];
        }
        StartCoroutine("MoveOutEventListener", targetPosition);
    }

    private IEnumerator MoveOutEventListener(Vector3 targetPosition)
    {
        // The local liftSpeed of 5 hides the field, so timer reaches 1 and the move finishes in
        // about 0.2 s.
        float liftSpeed = 5f;
        float timer = 0;
        while (moveOutObject.transform.position != targetPosition)
        {
            timer += Time.deltaTime * liftSpeed;
            moveOutObject.transform.position = Vector3.Lerp(moveOutObject.transform.position, targetPosition, timer);
            yield return new WaitForEndOfFrame();
        }
    }

    /// <summary>
    /// Polls the button's legacy Animation every 0.2 s and loads the first book scene only after it
    /// stops playing.
    /// </summary>
    private IEnumerator BookLoader(GameObject go)
    {
        go.animation.Play();
        while (go.animation.isPlaying)
        {
            yield return new WaitForSeconds(0.2f);
        }
        SceneLoader.Instance.LoadFirstBookScene();
    }

    /// <summary>
    /// Same as BookLoader, but loads the game menu.
    /// </summary>
    private IEnumerator GamesLoader(GameObject go)
    {
        go.animation.Play();
        while (go.animation.isPlaying)
        {
            yield return new WaitForSeconds(0.2f);
        }
        SceneLoader.Instance.LoadGameMenu();
    }

    /// <summary>
    /// On release, closes maluch if it is open, then toggles starszak. Closing collapses and hides
    /// naviS and returns patyk, maluch and starszak to start. Opening lifts all three and shows and
    /// expands naviS. The maluch collapse starts first, so it flips the shared naviExpanded to
    /// false before the naviS move reads it.
    /// </summary>
    private void Starszak(InputPhase inputPhase, BrodcastCollider brodcastCollider)
    {
        switch (inputPhase)
        {
            case InputPhase.InputBegan:
                break;
            case InputPhase.InputEnded:
                // Update moves all three objects while starszakMove is set, because this path
                // retargets each of them.
                starszakMove = true;
                if (maluchActive)
                {
                    StartCoroutine(DictionaryMove(naviM));
                    naviM.SetActive(false);
                    maluchActive = false;
                }
                if (starszakActive)
                {
                    StartCoroutine(DictionaryMove(naviS));
                    naviS.SetActive(false);
                    patykCurrentPosition = patykStartPosition;
                    maluchCurrentPosition = maluchStartPosition;
                    starszakCurrentPosition = starszakStartPosition;
                }
                else
                {
                    patykCurrentPosition = patykExpectedPosition;
                    maluchCurrentPosition = maluchExpectedPosition;
                    starszakCurrentPosition = starszakExpectedPosition;
                    StartCoroutine(NaviDelayer(naviS));
                    StartCoroutine(DictionaryMove(naviS));
                }
                starszakActive = !starszakActive;
                break;
        }
    }

    /// <summary>
    /// Mirror of Starszak: an open starszak is collapsed, hidden and sent back to start under its
    /// own move flag, and then maluch and patyk are toggled.
    /// </summary>
    private void Maluch(InputPhase inputPhase, BrodcastCollider brodcastCollider)
    {
        switch (inputPhase)
        {
            case InputPhase.InputBegan:
                break;
            case InputPhase.InputEnded:
                maluchMove = true;
                if (starszakActive)
                {
                    StartCoroutine(DictionaryMove(naviS));
                    naviS.SetActive(false);
                    starszakCurrentPosition = starszakStartPosition;
                    starszakMove = true;
                    starszakActive = !starszakActive;
                }
                if (maluchActive)
                {
                    StartCoroutine(DictionaryMove(naviM));
                    naviM.SetActive(false);
                    patykCurrentPosition = patykStartPosition;
                    maluchCurrentPosition = maluchStartPosition;
                }
                else
                {
                    patykCurrentPosition = patykExpectedPosition;
                    maluchCurrentPosition = maluchExpectedPosition;
                    StartCoroutine(NaviDelayer(naviM));
                    StartCoroutine(DictionaryMove(naviM));
                }
                maluchActive = !maluchActive;
                break;
        }
    }

    /// <summary>
    /// Has no stop check; it keeps easing while the maluch or starszak move flag is set.
    /// </summary>
    private void PatykMove()
    {
        patyk.transform.position = Vector3.Lerp(patyk.transform.position, patykCurrentPosition, Time.deltaTime * liftSpeed);
    }

    private void MaluchMove()
    {
        maluch.transform.position = Vector3.Lerp(maluch.transform.position, maluchCurrentPosition, Time.deltaTime * liftSpeed);
        // Compares y rounded to one decimal: 1234.56 and 1234.64 both give 1234.6, so this stops
        // within about 0.05 units, closer than StarszakMove's whole-unit check.
        if (Mathf.Round(maluch.transform.position.y * 10) / 10 == Mathf.Round(maluchCurrentPosition.y * 10) / 10)
        {
            maluchMove = false;
        }
    }

    private void StarszakMove()
    {
        starszak.transform.position = Vector3.Lerp(starszak.transform.position, starszakCurrentPosition, Time.deltaTime * liftSpeed);
        if (Mathf.Round(starszak.transform.position.y) == Mathf.Round(starszakCurrentPosition.y))
        {
            starszakMove = false;
        }
    }

    /// <summary>
    /// Per-frame driver for the eased moves, each running while its flag is set; the starszak
    /// branch also moves maluch and patyk because opening starszak lifts all three.
    /// </summary>
    private void Update()
    {
        if (maluchMove)
        {
            MaluchMove();
            PatykMove();
        }
        if (starszakMove)
        {
            MaluchMove();
            StarszakMove();
            PatykMove();
        }
        if (backgroundMove)
        {
            BackgroundMove();
        }
        if (pasekHelpMove)
        {
            PasekHelpMove();
        }

        // On Android the back key arrives as Escape; it quits only in the MainMenu scene and only
        // while no text is open.
        if (Application.platform == RuntimePlatform.Android)
        {
            if (Input.GetKeyDown(KeyCode.Escape))
            {
                if (Application.loadedLevelName == "MainMenu" && !textOpen)
                {
                    Application.Quit();
                }
            }
        }
    }

    /// <summary>
    /// Opens the link only if it is not stopped within 3 s; ButtonAction stops it on release or
    /// focus loss.
    /// </summary>
    private IEnumerator ButtonClickDelayer(string action)
    {
        yield return new WaitForSeconds(3f);
        Application.OpenURL(action);
    }

    /// <summary>
    /// Activates the object 0.2 s after starting; used for the navigators and the text containers.
    /// </summary>
    private IEnumerator NaviDelayer(GameObject navi)
    {
        yield return new WaitForSeconds(0.2f);
        navi.SetActive(true);
    }

    /// <summary>
    /// After 1 s, each frame moves the text 0.02% of the remaining distance toward its max. It
    /// continues until the text reaches that position or a touch or slide back stops it.
    /// </summary>
    private IEnumerator AboutSlowScroll(GameObject obj)
    {
        yield return new WaitForSeconds(1f);
        while (obj.transform.position != aboutTextMaxPosition)
        {
            obj.transform.position = Vector3.Lerp(obj.transform.position, aboutTextMaxPosition, 0.0002f);
            yield return new WaitForEndOfFrame();
        }
    }

    private IEnumerator HelpSlowScroll(GameObject obj)
    {
        yield return new WaitForSeconds(1f);
        while (obj.transform.position != helpTextMaxPosition)
        {
            obj.transform.position = Vector3.Lerp(obj.transform.position, helpTextMaxPosition, 0.0002f);
            yield return new WaitForEndOfFrame();
        }
    }

    /// <summary>
    /// Waits in 1 s steps for the menu audio to end, then waits 2 s more, and opens the about text
    /// as if the logo had been released.
    /// </summary>
    private IEnumerator AutoAbout()
    {
        while (audio.isPlaying)
        {
            yield return new WaitForSeconds(1f);
        }
        yield return new WaitForSeconds(2f);
        ButtonAction(InputPhase.InputEnded, logo);
    }
}
