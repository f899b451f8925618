using UnityEngine;
using UnityEngine.UI; 

public class BonusUnlock : MonoBehaviour 
{
	private GameObject bonusLevel1;
	private GameObject bonusLevel2;
	private GameObject bonusLevel3;
	private GameObject bonusLevel4;

	void Awake () 
		{
			// If the player picks up 6 cubes, unlock BonusLevel_1 //
			if (PlayerPrefs.GetInt("CubeCount") >= 6)
				{
					// GameObject.Find only sees active objects, so each button must be active in
					// the scene when Awake runs.
					bonusLevel1 = GameObject.Find("BonusLevel1");
					bonusLevel1.GetComponent<Button>().interactable = true;
				}
				
			// If the player picks up 12 cubes, unlock BonusLevel_2 //
			if (PlayerPrefs.GetInt("CubeCount") >= 12)
				{
					bonusLevel2 = GameObject.Find("BonusLevel2");
					bonusLevel2.GetComponent<Button>().interactable = true;
				}
				
			// If the player picks up 18 cubes, unlock BonusLevel_3 //
			if (PlayerPrefs.GetInt("CubeCount") >= 18)
				{
					bonusLevel3 = GameObject.Find("BonusLevel3");
					bonusLevel3.GetComponent<Button>().interactable = true;
				}
				
			// If the player picks up 24 cubes, unlock BonusLevel_4 //
			if (PlayerPrefs.GetInt("CubeCount") >= 24)
				{
					bonusLevel4 = GameObject.Find("BonusLevel4");
					bonusLevel4.GetComponent<Button>().interactable = true;
				}
		}
}
