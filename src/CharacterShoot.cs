/*
 * Throws a projectile when Fire2 is pressed. Update fires the Shoot animation trigger and a
 * vibration at once, and the Wait coroutine spawns the stone after the configured delay. The
 * stone's direction comes from CharacterControlScript.facingRight when it spawns, not when the
 * button is pressed, and it inherits the parent body's horizontal velocity.
 */
using UnityEngine;
using System.Collections;

public class CharacterShoot : MonoBehaviour 
{
	public Rigidbody2D Stone;

	public float speedX;
	public float speedY;

	private Animator anim;
	public float wait;
	private int vibrationValue = 50;

	void Awake ()
		{
			// The Animator comes from the root object while the velocity comes from the parent's
			// body, so this script expects to sit on a child of the character.
			anim = transform.root.gameObject.GetComponent<Animator>();
			if (PlayerPrefs.GetString("Vibration").Equals("False"))
				{
					vibrationValue = 0;
				}
		}

	void Update ()
		{
			if (CFInput.GetButtonDown("Fire2"))
				{
					// Each press starts its own coroutine, so presses within the delay produce
					// overlapping shots.
					StartCoroutine("Wait");
					VibrationManager.Vibrate(vibrationValue);
				}
		}

	IEnumerator Wait()
		{
			anim.SetTrigger("Shoot");

			yield return new WaitForSeconds(wait);

			if (CharacterControlScript.facingRight == true)
				{
					Rigidbody2D stoneInstance = Instantiate(Stone, gameObject.transform.position, Quaternion.Euler(new Vector3(0,0,0))) as Rigidbody2D;
					stoneInstance.velocity = new Vector2(speedX, speedY);
					// Example: speedX 10 with the parent moving at -3 gives the stone an x
					// velocity of 7, and y keeps speedY.
					stoneInstance.velocity = new Vector2(stoneInstance.velocity.x + transform.parent.gameObject.GetComponent<CharacterControlScript>().GetComponent<Rigidbody2D>().velocity.x, stoneInstance.velocity.y);
				}
			else
				{
					Rigidbody2D stoneInstance = Instantiate(Stone, gameObject.transform.position, Quaternion.Euler(new Vector3(0,0,180))) as Rigidbody2D;
					stoneInstance.velocity = new Vector2(-speedX, speedY);
					stoneInstance.velocity = new Vector2(stoneInstance.velocity.x + transform.parent.gameObject.GetComponent<CharacterControlScript>().GetComponent<Rigidbody2D>().velocity.x, stoneInstance.velocity.y);
				}
		}
}
