using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// One class, since the engine stand-in's state is static //
public class ScriptTests
{
	private StringWriter output;

	// Loads a fresh scene through a frame and records what the engine is then asked to do //
	private void Load (string level)
		{
			// The frame applies the load before anything else is reset, so objects left by the
			// previous test are cleared first.
			Application.LoadLevel(level);
			Engine.Frame();
			PlayerPrefs.DeleteAll();
			CFInput.buttonDown = null;
			CharacterControlScript.facingRight = true;
			// Output is captured only after the load, so the LoadLevel line is not counted and a
			// test can expect an empty record.
			output = new StringWriter();
			Console.SetOut(output);
		}

	/// <summary>
	/// Counts whole printed lines equal to line; the empty piece after the last newline matches no
	/// real line.
	/// </summary>
	private int Count (string line) => output.ToString().Split(Environment.NewLine).Count(printed => printed == line);

	private static Collider2D Collider (string tag) => new GameObject(tag) { tag = tag }.AddComponent<Collider2D>();

	// Bonus levels //

	[Fact]
	public void BonusLevelButtonsVibrateAndLoadTheirLevel ()
		{
			// Each pass loads anew, so the one Vibrate expected belongs to that pass alone.
			for (int level = 1; level <= 4; level++)
				{
					Load("BonusMenu");
					var menu = new GameObject("Menu");
					menu.AddComponent<BonusLevelSelect>();
					menu.SendMessage("BonusLevel_" + level);
					Engine.Frame();
					Assert.Equal("BonusLevel_" + level, Application.loadedLevelName);
					Assert.Equal(1, Count("Vibrate"));
				}
		}

	[Fact]
	public void VibrationFalseVibratesNothing ()
		{
			Load("BonusMenu");
			// With Vibration set to False, the button is still expected to load its level but
			// print no Vibrate.
			PlayerPrefs.SetString("Vibration", "False");
			new GameObject("Menu").AddComponent<BonusLevelSelect>().BonusLevel_2();
			Engine.Frame();
			Assert.Equal("BonusLevel_2", Application.loadedLevelName);
			Assert.Equal(0, Count("Vibrate"));
		}

	[Fact]
	public void TwelveCubesUnlockTheFirstTwoBonusLevels ()
		{
			Load("BonusMenu");
			PlayerPrefs.SetInt("CubeCount", 12);
			// buttons[0] is BonusLevel1 through buttons[3] as BonusLevel4; all are locked before
			// BonusUnlock is added, since AddComponent runs only Awake, and 12 cubes are expected
			// to open just the first two.
			var buttons = Enumerable.Range(1, 4).Select(level => new GameObject("BonusLevel" + level).AddComponent<Button>()).ToArray();
			buttons[3].interactable = buttons[2].interactable = buttons[1].interactable = buttons[0].interactable = false;
			new GameObject("Unlock").AddComponent<BonusUnlock>();
			Assert.Equal(new[] { true, true, false, false }, buttons.Select(button => button.interactable));
		}

	// Cheat code //

	[Fact]
	public void CheatCodeInOrderUnlocksAllLevels ()
		{
			Load("QuitGameMenu");
			var cheat = new GameObject("Cheat").AddComponent<CheatCodeScript>();
			cheat.MagicButtonOne();
			cheat.MagicButtonThree();
			// One then Three is expected to unlock nothing, and the full One, Two, Three
			// afterwards still works.
			Assert.Equal(0, PlayerPrefs.GetInt("Level_1_Unlocked"));
			cheat.MagicButtonOne();
			cheat.MagicButtonTwo();
			cheat.MagicButtonThree();
			Assert.All(Enumerable.Range(1, 26), level => Assert.Equal(1, PlayerPrefs.GetInt("Level_" + level + "_Unlocked")));
			// The full sequence is expected to set all 26 level flags and a CubeCount of 24.
			Assert.Equal(24, PlayerPrefs.GetInt("CubeCount"));
		}

	[Theory]
	[InlineData("MusicControl", "Introduction")]
	[InlineData("SettingsMenu", "Ending")]
	[InlineData("MainMenu", "MainMenu")]
	public void CheatCodeActsByScene (string scene, string loaded)
		{
			Load(scene);
			var cheat = new GameObject("Cheat").AddComponent<CheatCodeScript>();
			cheat.MagicButtonOne();
			cheat.MagicButtonTwo();
			cheat.MagicButtonThree();
			// Applies any requested load; in MainMenu the name stays MainMenu whether or not a
			// load was asked for.
			Engine.Frame();
			Assert.Equal(loaded, Application.loadedLevelName);
			Assert.Equal(0, PlayerPrefs.GetInt("CubeCount"));
		}

	[Fact]
	public void GoToTutorialLoadsTheTutorial ()
		{
			Load("SettingsMenu");
			new GameObject("Cheat").AddComponent<CheatCodeScript>().GoToTutorial();
			Engine.Frame();
			Assert.Equal("Level_Tutorial", Application.loadedLevelName);
		}

	// Checkpoints //

	private static GameObject CheckPointAt (Transform spawnPoint, string light, float x)
		{
			var checkPoint = new GameObject("CheckPoint");
			checkPoint.transform.position = new Vector3(x, 0, 0);
			var script = checkPoint.AddComponent<CheckPoint>();
			script.spawnPoint = spawnPoint;
			script.checkPointLight = new GameObject(light);
			// The light starts inactive, so GameObject.Find, which skips inactive objects, finds
			// it only once it is turned on.
			script.checkPointLight.SetActive(false);
			return checkPoint;
		}

	[Fact]
	public void CheckPointsMoveTheSharedSpawnPoint ()
		{
			Load("Level_1");
			var spawnPoint = new GameObject("SpawnPoint").transform;
			var first = CheckPointAt(spawnPoint, "Light1", 10);
			var second = CheckPointAt(spawnPoint, "Light2", 20);
			var player = Collider("Player");
			first.SendMessage("OnTriggerEnter2D", Collider("Enemy"));
			Assert.Equal(new Vector3(0, 0, 0), spawnPoint.position);
			first.SendMessage("OnTriggerEnter2D", player);
			// A second entry into the same checkpoint is expected to add no Vibrate line.
			first.SendMessage("OnTriggerEnter2D", player);
			Assert.Equal(new Vector3(10, 0, 0), spawnPoint.position);
			Assert.NotNull(GameObject.Find("Light1"));
			Assert.Equal(1, Count("Vibrate"));
			second.SendMessage("OnTriggerEnter2D", player);
			// Once the second checkpoint is taken, the first one's FixedUpdate is expected to
			// switch its light off, so Find returns null.
			first.SendMessage("FixedUpdate");
			Assert.Equal(new Vector3(20, 0, 0), spawnPoint.position);
			Assert.Null(GameObject.Find("Light1"));
			Assert.NotNull(GameObject.Find("Light2"));
		}

	// Credits //

	[Fact]
	public void CreditsReturnToTheMainMenuWhenTheyEnd ()
		{
			Load("Credits");
			GameObject.DontDestroyOnLoad(new GameObject("MenuMusicObject"));
			GameObject.DontDestroyOnLoad(new GameObject("EndingMusicObject"));
			new GameObject("Credits").AddComponent<CreditsPageScript>();
			// The component's Awake has already run, and the menu music object is expected to be
			// gone or inactive.
			Assert.Null(GameObject.Find("MenuMusicObject"));
			// 42 s is not yet enough; the extra 0.5 s lets the waiting routine resume, and the
			// load is applied within that same frame.
			Engine.Frame(42);
			Assert.Equal("Credits", Application.loadedLevelName);
			Engine.Frame(0.5f);
			Assert.Equal("MainMenu", Application.loadedLevelName);
			// EndingMusicObject was kept through loads, so its absence shows the script removed or
			// deactivated it.
			Assert.Null(GameObject.Find("EndingMusicObject"));
		}

	[Fact]
	public void CreditsBackButtonLoadsTheMainMenuAfterOneFrame ()
		{
			Load("Credits");
			GameObject.DontDestroyOnLoad(new GameObject("EndingMusicObject"));
			new GameObject("Credits").AddComponent<CreditsPageScript>().CreditsPageBack();
			Assert.Equal("Credits", Application.loadedLevelName);
			Engine.Frame();
			Assert.Equal("MainMenu", Application.loadedLevelName);
			Assert.Null(GameObject.Find("EndingMusicObject"));
		}

	// Cube pick-up //

	[Fact]
	public void PlayerPicksUpTheCube ()
		{
			Load("Level_3");
			var cubeUI = new GameObject("TheCubeUI");
			cubeUI.AddComponent<Image>().enabled = false;
			cubeUI.AddComponent<Button>().enabled = false;
			new GameObject("CubeSpawner").AddComponent<CubeSpawnScript>();
			var cube = new GameObject("Cube");
			cube.AddComponent<CubePickUpScript>();
			cube.SendMessage("OnTriggerEnter2D", Collider("Enemy"));
			Assert.False(PlayerPrefs.GetInt("CubeCount") > 0 || cubeUI.GetComponent<Image>().enabled);
			cube.SendMessage("OnTriggerEnter2D", Collider("Player"));
			Assert.Equal(1, PlayerPrefs.GetInt("CubeCount"));
			Assert.Equal(1, PlayerPrefs.GetInt("Level_3_Cube"));
			Assert.True(cubeUI.GetComponent<Image>().enabled && cubeUI.GetComponent<Button>().enabled);
			// No Vibrate until a frame passes; after that frame the cube is no longer found.
			Assert.Equal(0, Count("Vibrate"));
			Engine.Frame();
			Assert.Equal(1, Count("Vibrate"));
			Assert.Null(GameObject.Find("Cube"));
		}

	// Stone throw //

	[Theory]
	[InlineData(true, 8, 0)]
	[InlineData(false, -2, 180)]
	public void Fire2ThrowsAStoneWithThePlayersSpeed (bool facingRight, float velocityX, float angle)
		{
			// With the player moving at 3 and speedX 5, the expected stone x velocity is 3 + 5 = 8
			// facing right and 3 - 5 = -2 facing left, where the rotation turns 180 degrees about
			// z.
			Load("Level_1");
			var player = new GameObject("Player") { tag = "Player" };
			player.AddComponent<Animator>();
			player.AddComponent<Rigidbody2D>().velocity = new Vector2(3, 0);
			player.AddComponent<CharacterControlScript>();
			var hand = new GameObject("Hand");
			hand.transform.parent = player.transform;
			hand.transform.position = new Vector3(1, 2, 0);
			var shoot = hand.AddComponent<CharacterShoot>();
			shoot.speedX = 5;
			shoot.speedY = 2;
			shoot.wait = 0.2f;
			shoot.Stone = new GameObject("Stone").AddComponent<Rigidbody2D>();
			CharacterControlScript.facingRight = facingRight;
			hand.SendMessage("Update");
			Engine.Frame(1);
			// Without Fire2, an Update and a full second print nothing.
			Assert.Equal("", output.ToString());
			CFInput.buttonDown = "Fire2";
			hand.SendMessage("Update");
			Assert.Equal(1, Count("SetTrigger Shoot"));
			Assert.Equal(1, Count("Vibrate"));
			Engine.Frame(0.1f);
			// 0.1 s is short of the 0.2 s wait; the next 0.2 s brings the total to 0.3 and the
			// stone appears at the hand's position.
			Assert.Null(GameObject.Find("Stone(Clone)"));
			Engine.Frame(0.2f);
			var stone = GameObject.Find("Stone(Clone)");
			Assert.Equal(new Vector3(1, 2, 0), stone.transform.position);
			Assert.Equal(new Vector2(velocityX, 2), stone.GetComponent<Rigidbody2D>().velocity);
			Assert.Equal(Quaternion.Euler(new Vector3(0, 0, angle)), stone.transform.rotation);
		}
}
