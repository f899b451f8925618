/*
 * Recognises three buttons pressed in the order One, Two, Three and then runs an action that
 * depends on the scene. In QuitGameMenu it marks levels 1 to 26 unlocked and sets CubeCount to 24,
 * in MusicControl it loads Introduction, and in SettingsMenu it loads Ending. Any press out of
 * order resets progress to zeros. GoToTutorial is a separate public action outside the sequence.
 */
using UnityEngine;

public class CheatCodeScript : MonoBehaviour {

	/// <summary>
	/// Slots 0 to 2 hold 1, 2 and 3 as each step is accepted, and all zeros means nothing has been
	/// entered yet.
	/// </summary>
	private int[] sequence;
	private int vibrationValue = 50;

	void Awake ()
		{
			sequence = new int[3];
			if (PlayerPrefs.GetString("Vibration").Equals("False"))
				{
					vibrationValue = 0;
				}
		}
	
	public void MagicButtonOne ()
		{
			if (sequence[0] == 0 && sequence[1] == 0 && sequence[2] == 0) 
				{
					sequence[0] = 1;
				}
			else 
				{
					// Pressing One partway through resets progress instead of restarting it. One,
					// One, Two, Three therefore fails, and another One is needed after the reset.
					sequence = new int[3];
				}
		}
	
	public void MagicButtonTwo ()
		{
			if (sequence[0] == 1 && sequence[1] == 0 && sequence[2] == 0) 
				{
					sequence[1] = 2;
				}
			else 
				{
					sequence = new int[3];
				}
		}
	
	public void MagicButtonThree ()
		{
			if (sequence[0] == 1 && sequence[1] == 2 && sequence[2] == 0) 
				{
					sequence[2] = 3;
					// After completion the array stays at 1, 2, 3. A repeated Three then resets
					// instead of triggering again, and the next One only clears progress, so a
					// fresh One is needed after that.
					if (sequence[0] == 1 && sequence[1] == 2 && sequence[2] == 3)
						{
							if (Application.loadedLevelName == "QuitGameMenu")
								{
									UnlockAllLevels();
								}
							if (Application.loadedLevelName == "MusicControl")
								{
									GoToIntro();
								}
							if (Application.loadedLevelName == "SettingsMenu")
								{
									GoToEnding();
								}
						}
				}
			else 
				{
					sequence = new int[3];
				}
		}
	
	public void UnlockAllLevels ()
		{
			VibrationManager.Vibrate(vibrationValue);
			PlayerPrefs.SetInt("Level_1_Unlocked", 1);
			PlayerPrefs.SetInt("Level_2_Unlocked", 1);
			PlayerPrefs.SetInt("Level_3_Unlocked", 1);
			PlayerPrefs.SetInt("Level_4_Unlocked", 1);
			PlayerPrefs.SetInt("Level_5_Unlocked", 1);
			PlayerPrefs.SetInt("Level_6_Unlocked", 1);
			PlayerPrefs.SetInt("Level_7_Unlocked", 1);
			PlayerPrefs.SetInt("Level_8_Unlocked", 1);
			PlayerPrefs.SetInt("Level_9_Unlocked", 1);
			PlayerPrefs.SetInt("Level_10_Unlocked", 1);
			PlayerPrefs.SetInt("Level_11_Unlocked", 1);
			PlayerPrefs.SetInt("Level_12_Unlocked", 1);
			PlayerPrefs.SetInt("Level_13_Unlocked", 1);
			PlayerPrefs.SetInt("Level_14_Unlocked", 1);
			PlayerPrefs.SetInt("Level_15_Unlocked", 1);
			PlayerPrefs.SetInt("Level_16_Unlocked", 1);
			PlayerPrefs.SetInt("Level_17_Unlocked", 1);
			PlayerPrefs.SetInt("Level_18_Unlocked", 1);
			PlayerPrefs.SetInt("Level_19_Unlocked", 1);
			PlayerPrefs.SetInt("Level_20_Unlocked", 1);
			PlayerPrefs.SetInt("Level_21_Unlocked", 1);
			PlayerPrefs.SetInt("Level_22_Unlocked", 1);
			PlayerPrefs.SetInt("Level_23_Unlocked", 1);
			PlayerPrefs.SetInt("Level_24_Unlocked", 1);
			PlayerPrefs.SetInt("Level_25_Unlocked", 1);
			PlayerPrefs.SetInt("Level_26_Unlocked", 1);
			// A count of 24 meets every threshold BonusUnlock checks (6, 12, 18, 24), so all four
			// bonus buttons become interactable.
			PlayerPrefs.SetInt("CubeCount", 24);
		}
	
	//MUSIC CONTROL//
	
	public void GoToIntro ()
		{
			VibrationManager.Vibrate(vibrationValue);
			Application.LoadLevel("Introduction");
		}
	
	// SETTINGS MENU //
	
	public void GoToEnding ()
		{
			VibrationManager.Vibrate(vibrationValue);
			Application.LoadLevel("Ending");
		}
	
	public void GoToTutorial ()
		{
			VibrationManager.Vibrate(vibrationValue);
			Application.LoadLevel("Level_Tutorial");
		}
}
