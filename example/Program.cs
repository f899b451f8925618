// Plays the engine's part: builds each scene's objects and delivers the frames, touches and
// presses that a player would cause. The engine stand-in prints what it is asked to do.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

// A level //
Application.LoadLevel("Level_1");
// LoadLevel only records the level; this frame applies it and clears every object not marked kept,
// so the scene's objects are built after it.
Engine.Frame();
// The tag is set before any component is added, since AddComponent runs a component's Awake at
// once.
var player = new GameObject("Player") { tag = "Player" };
player.AddComponent<Animator>();
player.AddComponent<Rigidbody2D>().velocity = new Vector2(3, 0);
var touch = player.AddComponent<Collider2D>();
player.AddComponent<CharacterControlScript>();
var hand = new GameObject("Hand");
hand.transform.parent = player.transform;
var shoot = hand.AddComponent<CharacterShoot>();
shoot.speedX = 5;
shoot.speedY = 2;
shoot.wait = 0.2f;
// Instantiate clones this into an object named Stone(Clone) with a fresh Rigidbody2D, which is the
// name searched for below.
shoot.Stone = new GameObject("Stone").AddComponent<Rigidbody2D>();
var spawnPoint = new GameObject("SpawnPoint").transform;
var checkPoint = new GameObject("CheckPoint");
checkPoint.transform.position = new Vector3(10, 0, 0);
var checkPointScript = checkPoint.AddComponent<CheckPoint>();
checkPointScript.spawnPoint = spawnPoint;
checkPointScript.checkPointLight = new GameObject("CheckPointLight");
var cubeUI = new GameObject("TheCubeUI");
cubeUI.AddComponent<Image>().enabled = false;
cubeUI.AddComponent<Button>().enabled = false;
new GameObject("CubeSpawner").AddComponent<CubeSpawnScript>();
var cube = new GameObject("Cube");
cube.AddComponent<CubePickUpScript>();

// SendMessage passes touch to each component's OnTriggerEnter2D; touch sits on the player, so its
// tag is Player.
checkPoint.SendMessage("OnTriggerEnter2D", touch);
cube.SendMessage("OnTriggerEnter2D", touch);
// Fire2 counts as pressed only while buttonDown holds it, so it is cleared right after the one
// Update.
CFInput.buttonDown = "Fire2";
hand.SendMessage("Update");
CFInput.buttonDown = null;
// A frame of 0.2 s brings waits of 0.2 s or less to zero, and each such routine resumes once.
Engine.Frame(0.2f);
Console.WriteLine("Spawn point: " + spawnPoint.position);
Console.WriteLine("CubeCount: " + PlayerPrefs.GetInt("CubeCount"));
Console.WriteLine("Stone velocity: " + GameObject.Find("Stone(Clone)").GetComponent<Rigidbody2D>().velocity);

// The quit menu's magic buttons //
Application.LoadLevel("QuitGameMenu");
Engine.Frame();
var cheat = new GameObject("CheatCode").AddComponent<CheatCodeScript>();
cheat.MagicButtonOne();
cheat.MagicButtonTwo();
cheat.MagicButtonThree();
Console.WriteLine("Level_26_Unlocked: " + PlayerPrefs.GetInt("Level_26_Unlocked") + ", CubeCount: " + PlayerPrefs.GetInt("CubeCount"));

// The bonus menu //
Application.LoadLevel("BonusMenu");
Engine.Frame();
var buttons = Enumerable.Range(1, 4).Select(level => new GameObject("BonusLevel" + level).AddComponent<Button>()).ToArray();
foreach (var button in buttons)
	{
		button.interactable = false;
	}
new GameObject("BonusUnlock").AddComponent<BonusUnlock>();
Console.WriteLine("Bonus levels open: " + string.Join(", ", buttons.Select(button => button.gameObject.name + " " + button.interactable)));
new GameObject("BonusLevelSelect").AddComponent<BonusLevelSelect>().BonusLevel_4();
Engine.Frame();

// The credits, with the menu music kept from the menu //
GameObject.DontDestroyOnLoad(new GameObject("MenuMusicObject"));
Application.LoadLevel("Credits");
Engine.Frame();
new GameObject("CreditsPage").AddComponent<CreditsPageScript>();
// One frame resumes each waiting routine once and then applies any load requested, in the same
// call; the tests reach MainMenu after 42.5 s in all.
Engine.Frame(42.5f);
Console.WriteLine("Credits ended in: " + Application.loadedLevelName);
