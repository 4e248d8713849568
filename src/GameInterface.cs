/*
 * Runs the in-game menu bar. The settings button slides interfaceContainer between its starting
 * position and y 536. Menu buttons light a green marker on press and load their menu on release,
 * and the audio button flips its marker and the Main Camera audio according to the stored
 * soundtrack state. On SceneLoader's game-scene event it plays a level intro clip and then loads
 * the scene.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;

public class GameInterface : MonoBehaviour {

	public BrodcastCollider settings;

	public GameObject greenIcon;
	public GameObject orangeIcon;
	public GameObject interfaceContainer;

	private Vector3 interfaceHidePosition;
	private Vector3 interfaceShowPosition;
	/// <summary>
	/// True after a finished slide to the show position, so the next MoveInterface heads back to
	/// the hide position.
	/// </summary>
	private bool isInterfaceDown = false;


	public BrodcastCollider mainMenu;
	public GameObject mainMenuGreen;

	public BrodcastCollider gamesMenu;
	public GameObject gamesMenuGreen;

	public BrodcastCollider puzzleGames;
	public GameObject puzzleGamesGreen;

	public BrodcastCollider diffGames;
	public GameObject diffGamesGreen;

	public BrodcastCollider jigsawGames;
	public GameObject jigsawGamesGreen;


	public BrodcastCollider audioSwitch;
	public GameObject audioSwitchGreen;

	public List<AudioClip>levelInfo = new List<AudioClip>();

	// Use this for initialization
	void Start () {
	
		interfaceHidePosition = interfaceContainer.transform.position;
		// The show position keeps the hidden x and z and replaces only y, with 536.
		interfaceShowPosition = new Vector3(interfaceHidePosition.x, 536, interfaceHidePosition.z);
		
		settings.Input += new BrodcastCollider.InputEventHandler(SettingsAction);
		
		mainMenu.Input += new BrodcastCollider.InputEventHandler(ButtonAction);
		gamesMenu.Input += new BrodcastCollider.InputEventHandler(ButtonAction);
		puzzleGames.Input += new BrodcastCollider.InputEventHandler(ButtonAction);
		diffGames.Input += new BrodcastCollider.InputEventHandler(ButtonAction);
		jigsawGames.Input += new BrodcastCollider.InputEventHandler(ButtonAction);
		audioSwitch.Input += new BrodcastCollider.InputEventHandler(ButtonAction);

		// At start the audio button's green marker mirrors the stored soundtrack state.
		if(Preferences.Instance.GetGamesSoundtrackState() == (int)AudioGamesSoundtrackState.ON) {

			audioSwitchGreen.SetActive(true);

		}
		else {

			audioSwitchGreen.SetActive(false);

		}

		SceneLoader.Instance.GameSceneLoader += new SceneLoader.GameSceneLoaderEventHandler(GameSceneLoad);

	}


	void GameSceneLoad(string scene) {

		StartCoroutine("GameLevelInfo", scene);

	}

	/// <summary>
	/// The clip index comes from the scene name: a name containing "_1_" uses 0, "_2_" uses 1,
	/// "_3_" uses 2, and any other name uses 0. levelInfo therefore needs three clips to cover
	/// these names.
	/// </summary>
	IEnumerator GameLevelInfo(string scene) {
	
		int i = 0;
		
		if(scene.Contains("_1_")) { i = 0; }
		else if(scene.Contains("_2_")) { i = 1; }
		else if(scene.Contains("_3_")) { i = 2; }

		// The intro plays only when the load comes from the game level choice, after every playing
		// AudioSource is stopped. Otherwise the wait below ends at once unless this object's audio
		// is already playing.
		if(SceneLoader.Instance.IsGameLevelChoise() == true) {

		AudioSource[] soundSources = (AudioSource[])FindObjectsOfType(typeof(AudioSource));
		if(soundSources.Length > 0) foreach(AudioSource src in soundSources) { if(src.audio.isPlaying == true) { src.audio.Stop();}; };
		
		audio.clip = levelInfo[i];
		audio.Play();


		}
		
		// Polls every 0.1 seconds and loads the scene only after the clip has finished.
		while(audio.isPlaying == true) {

			yield return new WaitForSeconds (0.1f);

			}

		SceneLoader.Instance.GameSceneLoaderByString(scene);

		}
	
	
	/// <summary>
	/// Buttons are matched by reference. InputBegan lights the matching green marker, InputFocusOff
	/// turns it off, and InputEnded turns it off and loads that button's menu. The audio switch
	/// acts only on InputBegan.
	/// </summary>
	void ButtonAction(InputPhase inputPhase, BrodcastCollider brodcastCollider) {
	
		switch(inputPhase) {	
		
		case InputPhase.InputBegan:	

			if(brodcastCollider == mainMenu) {

				mainMenuGreen.SetActive(true);

			}
			else if(brodcastCollider == gamesMenu) {

				gamesMenuGreen.SetActive(true);

			}
			else if(brodcastCollider == puzzleGames) {

				puzzleGamesGreen.SetActive(true);

			}
			else if(brodcastCollider == diffGames) {

				diffGamesGreen.SetActive(true);

			}
			else if(brodcastCollider == jigsawGames) {

				jigsawGamesGreen.SetActive(true);

			}		
			else if(brodcastCollider == audioSwitch) {

				if(Preferences.Instance.GetGamesSoundtrackState() == (int)AudioGamesSoundtrackState.ON) {

					audioSwitchGreen.SetActive(false);
					Preferences.Instance.SetGamesSoundtrackOn();

					// Every camera named Main Camera is affected, not only the first one found.
					foreach(Camera cam in Camera.allCameras) {

						if(cam.name == "Main Camera") {
					
							cam.audio.Play();
					
						}

					}
				

				}
				else {

					audioSwitchGreen.SetActive(true);
					Preferences.Instance.SetGamesSoundtrackOff();

					foreach(Camera cam in Camera.allCameras) {

						if(cam.name == "Main Camera") {
					
							cam.audio.Stop();
					
						}

					}

				}

			}

		break;
		case InputPhase.InputFocusOff:	

			if(brodcastCollider == mainMenu) {
				
				mainMenuGreen.SetActive(false);

			}
			else if(brodcastCollider == gamesMenu) {
				
				gamesMenuGreen.SetActive(false);

			}
			else if(brodcastCollider == puzzleGames) {
				
				puzzleGamesGreen.SetActive(false);

			}
			else if(brodcastCollider == diffGames) {
				
				diffGamesGreen.SetActive(false);

			}
			else if(brodcastCollider == jigsawGames) {
				
				jigsawGamesGreen.SetActive(false);

			}		
			else if(brodcastCollider == audioSwitch) {	
				
			}

		break;
		case InputPhase.InputEnded:	

			if(brodcastCollider == mainMenu) {
				
				mainMenuGreen.SetActive(false);
				SceneLoader.Instance.LoadMainMenu();

			}
			else if(brodcastCollider == gamesMenu) {
				
				gamesMenuGreen.SetActive(false);
				SceneLoader.Instance.LoadGameMenu();

			}
			else if(brodcastCollider == puzzleGames) {
				
				puzzleGamesGreen.SetActive(false);
				SceneLoader.Instance.LoadPuzzleGames();

			}
			else if(brodcastCollider == diffGames) {
				
				diffGamesGreen.SetActive(false);
				SceneLoader.Instance.LoadDiffGames();

			}
			else if(brodcastCollider == jigsawGames) {
				
				jigsawGamesGreen.SetActive(false);
				SceneLoader.Instance.LoadJigsawGames();

			}		
			else if(brodcastCollider == audioSwitch) {	
				
			}

		break;
		}		
		
	}
	
	
	void SettingsAction(InputPhase inputPhase, BrodcastCollider brodcastCollider) {
		
		switch(inputPhase)
		{

			case InputPhase.InputBegan:
				
				// A press during a slide starts the move again the same way, so the state flips
				// once per move.
				StopCoroutine("MoveInterface");
				StartCoroutine("MoveInterface");
				
				break;
			case InputPhase.InputEnded:
		
				break;
		}
		
	}
	
	
	/// <summary>
	/// Slides the container toward the end picked by isInterfaceDown. weight grows by deltaTime *
	/// 10 each frame; at 60 fps that is about 0.167 per frame, so after 6 frames Lerp clamps at 1
	/// and the position equals the target exactly, ending the != loop.
	/// </summary>
	IEnumerator MoveInterface()
	{
		
		//Floats for lerp
		float liftSpeed = 10f;
		float weight = 0;
		
		if(isInterfaceDown == true) {

		//Move
		while(interfaceContainer.transform.position != interfaceHidePosition){
			
			weight += Time.deltaTime * liftSpeed;
			interfaceContainer.transform.position = Vector3.Lerp(interfaceContainer.transform.position, interfaceHidePosition, weight);
			
			yield return new WaitForEndOfFrame();
			// The icon is set after each yield, so it changes only if the loop runs at least one
			// frame.
			greenIcon.SetActive(false);
            
		}

		}
		else {

			while(interfaceContainer.transform.position != interfaceShowPosition){
				
				weight += Time.deltaTime * liftSpeed;
				interfaceContainer.transform.position = Vector3.Lerp(interfaceContainer.transform.position, interfaceShowPosition, weight);
				
				yield return new WaitForEndOfFrame();
				greenIcon.SetActive(true);

			}
		}
		
		// The flag flips only when a slide finishes, so a slide stopped by StopCoroutine leaves it
		// unchanged.
		isInterfaceDown = !isInterfaceDown;
		
	}


}
