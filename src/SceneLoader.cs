using System;
using UnityEngine;

/// <summary>
/// Moves between the scenes of the build order by name; the book's pages are Level0 to Level9 and
/// Koncowa, in reading order.
/// </summary>
public class SceneLoader
{
    private static SceneLoader instance = new SceneLoader();

    public static SceneLoader Instance
    {
        get { return instance; }
    }

    public delegate void GameSceneLoaderEventHandler(string scene);
    private GameSceneLoaderEventHandler gameSceneLoader;

    /// <summary>
    /// Listened to by each scene's GameInterface from its Start; as this loader outlives the
    /// scenes, listeners whose scene has ended are dropped whenever one is added or it is raised.
    /// </summary>
    public event GameSceneLoaderEventHandler GameSceneLoader
    {
        add
        {
            DropEndedListeners();
            gameSceneLoader += value;
        }
        remove
        {
            gameSceneLoader -= value;
        }
    }

    public readonly string[] bookScenes = { "Level0", "Level1", "Level2", "Level3", "Level4", "Level5", "Level6", "Level7", "Level8", "Level9", "Koncowa" };
    private readonly string[] gameLevelChoiceScenes = { "PuzzleGames", "DiffGames", "JigsawGames" };

    private int PageIndex()
    {
        return Array.IndexOf(bookScenes, Application.loadedLevelName);
    }

    public bool IsBookScene()
    {
        return PageIndex() >= 0;
    }

    public bool IsNextScene()
    {
        return IsBookScene() && PageIndex() < bookScenes.Length - 1;
    }

    public void LoadNextScene()
    {
        if (IsNextScene())
        {
            Application.LoadLevel(bookScenes[PageIndex() + 1]);
        }
    }

    /// <summary>
    /// Before the first page comes the main menu.
    /// </summary>
    public void LoadPreviousScene()
    {
        if (PageIndex() > 0)
        {
            Application.LoadLevel(bookScenes[PageIndex() - 1]);
        }
        else
        {
            LoadMainMenu();
        }
    }

    public void LoadFirstBookScene()
    {
        Application.LoadLevel(bookScenes[0]);
    }

    public void LoadOffsetLevel(int offset)
    {
        Application.LoadLevel(bookScenes[offset]);
    }

    public bool IsBookInterfaceLoaded()
    {
        return Application.loadedLevelName == "BookInterface";
    }

    public void LoadBookInterface()
    {
        Application.LoadLevel("BookInterface");
    }

    public void LoadMainMenu()
    {
        Application.LoadLevel("MainMenu");
    }

    public void LoadBonusCard()
    {
        Application.LoadLevel("BonusCard");
    }

    public void LoadGameMenu()
    {
        Application.LoadLevel("GameMenu");
    }

    public void LoadPuzzleGames()
    {
        Application.LoadLevel("PuzzleGames");
    }

    public void LoadDiffGames()
    {
        Application.LoadLevel("DiffGames");
    }

    public void LoadJigsawGames()
    {
        Application.LoadLevel("JigsawGames");
    }

    public bool IsGameLevelChoise()
    {
        return Array.IndexOf(gameLevelChoiceScenes, Application.loadedLevelName) >= 0;
    }

    public void GameSceneLoaderByString(string scene)
    {
        Application.LoadLevel(scene);
    }

    /// <summary>
    /// A level button's choice: the listeners load the game scene (GameInterface after the level's
    /// clip); with nobody listening it loads at once.
    /// </summary>
    public void LoadGameScene(string scene)
    {
        DropEndedListeners();
        if (gameSceneLoader != null)
        {
            gameSceneLoader(scene);
        }
        else
        {
            GameSceneLoaderByString(scene);
        }
    }

    private void DropEndedListeners()
    {
        if (gameSceneLoader == null)
        {
            return;
        }
        foreach (Delegate listener in gameSceneLoader.GetInvocationList())
        {
            if (listener.Target is UnityEngine.Object && !(listener.Target as UnityEngine.Object))
            {
                gameSceneLoader -= (GameSceneLoaderEventHandler)listener;
            }
        }
    }
}
