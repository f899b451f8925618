/*
 * Runs the credits scene. Awake destroys the menu music object and starts a timer that returns to
 * MainMenu after 42.5 seconds. The back button returns after a zero-second wait, and both paths
 * vibrate, load MainMenu and then destroy the ending music object.
 */
using UnityEngine;
using System.Collections;

public class CreditsPageScript : MonoBehaviour 
{
	private int vibrationValue = 50;

	void Awake()
		{
			DestroyImmediate(GameObject.Find("MenuMusicObject"));
			if (PlayerPrefs.GetString("Vibration").Equals("False"))
				{
					vibrationValue = 0;
				}
			StartCoroutine(StartCredits());
		}

	// Wait for the credits to finish and then automatically head back to the main menu //
	
	IEnumerator StartCredits()
		{
			yield return new WaitForSeconds(42.5f);
			VibrationManager.Vibrate(vibrationValue);
			Application.LoadLevel ("MainMenu");
			DestroyImmediate(GameObject.Find("EndingMusicObject"));
		}
	
	public void CreditsPageBack ()
		{
			StartCoroutine(CreditsPageBackRoutine());
		}
	
	IEnumerator CreditsPageBackRoutine()
		{
			VibrationManager.Vibrate(vibrationValue);
			yield return new WaitForSeconds (0);
			Application.LoadLevel("MainMenu");
			DestroyImmediate(GameObject.Find("EndingMusicObject"));
		}
}
