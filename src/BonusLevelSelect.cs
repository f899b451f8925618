/*
 * Offers four public entry points, one per bonus scene, each starting a coroutine that vibrates
 * and then loads the matching scene by name. The vibration strength passed is 50 unless Awake
 * finds the Vibration preference stored as exactly "False", in which case 0 is passed.
 */
using UnityEngine;
using System.Collections;

public class BonusLevelSelect : MonoBehaviour
{
	private int vibrationValue = 50;

	void Awake()
		{
			// Equals is case-sensitive, so any other stored value, including an absent key, keeps
			// the default of 50.
			if (PlayerPrefs.GetString("Vibration").Equals("False"))
				{
					vibrationValue = 0;
				}
		}
	
	
	// Levels //
	
	public void BonusLevel_1 ()
	{
		StartCoroutine(BonusLevel_1Routine());
	}
	
	private IEnumerator BonusLevel_1Routine()
	{
		VibrationManager.Vibrate(vibrationValue);
		Application.LoadLevel("BonusLevel_1");
		yield return new WaitForSeconds (0);
	}
	
	public void BonusLevel_2 ()
	{
		StartCoroutine(BonusLevel_2Routine());
	}
	
	private IEnumerator BonusLevel_2Routine()
	{
		VibrationManager.Vibrate(vibrationValue);
		Application.LoadLevel("BonusLevel_2");
		yield return new WaitForSeconds (0);
	}
	
	public void BonusLevel_3 ()
	{
		StartCoroutine(BonusLevel_3Routine());
	}
	
	private IEnumerator BonusLevel_3Routine()
	{
		VibrationManager.Vibrate(vibrationValue);
		Application.LoadLevel("BonusLevel_3");
		yield return new WaitForSeconds (0);
	}
	
	public void BonusLevel_4 ()
	{
		StartCoroutine(BonusLevel_4Routine());
	}
	
	private IEnumerator BonusLevel_4Routine()
	{
		VibrationManager.Vibrate(vibrationValue);
		Application.LoadLevel("BonusLevel_4");
		yield return new WaitForSeconds (0);
	}
}
