/*
 * Moves a shared spawn-point transform onto this checkpoint when the player enters its trigger,
 * lights it and vibrates. FixedUpdate turns the light off once the spawn point sits anywhere else.
 */
using UnityEngine;

public class CheckPoint : MonoBehaviour 
{
	public Transform spawnPoint;
	public GameObject checkPointLight;
	private int vibrationValue = 50;

	void Awake()
		{
			if (PlayerPrefs.GetString("Vibration").Equals("False"))
				{
					vibrationValue = 0;
				}
		}

	void FixedUpdate()
		{
			if (spawnPoint.position != transform.position)
				{
					checkPointLight.SetActive(false);
				}
		}

	void OnTriggerEnter2D (Collider2D other) 
		{
			// The position check keeps re-entry into an already active checkpoint from moving,
			// logging or vibrating again.
			if (other.tag == "Player" && spawnPoint.position != transform.position) 
				{
					spawnPoint.position = new Vector3 (transform.position.x, transform.position.y, transform.position.z);
						Debug.Log("Checkpoint Activated");
							checkPointLight.SetActive(true);
							VibrationManager.Vibrate(vibrationValue);
				}
		}
}
