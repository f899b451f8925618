/*
 * Handles collecting a cube. When an object tagged Player enters the trigger, the CubeSpawner's
 * CubeSpawnScript saves and counts the cube, the cube UI image and button are enabled, and a
 * coroutine then vibrates and destroys this pickup.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class CubePickUpScript : MonoBehaviour 
{
	private GameObject cubeSpawn;
	private GameObject cubeUIImage;
	private int vibrationValue = 50;

	void Awake ()
		{
			// Both objects are looked up by name once, so they must exist in the scene before the
			// trigger handler uses them.
			cubeUIImage = GameObject.Find ("TheCubeUI");
			cubeSpawn = GameObject.Find ("CubeSpawner");
			if (PlayerPrefs.GetString("Vibration").Equals("False"))
				{
					vibrationValue = 0;
				}
		}

	void OnTriggerEnter2D (Collider2D other) 
		{	
			if (other.tag == "Player")
				{
					cubeSpawn.GetComponent<CubeSpawnScript>().CubeSave();
					cubeSpawn.GetComponent<CubeSpawnScript>().CubeCounter();
					cubeUIImage.GetComponent<Image>().enabled = true;
					cubeUIImage.GetComponent<Button>().enabled = true;
					StartCoroutine(CubePickUp());
				}
		}

	private IEnumerator CubePickUp()
		{
			yield return new WaitForSeconds (0);
			VibrationManager.Vibrate(vibrationValue);
			Destroy(gameObject);
		}
}
