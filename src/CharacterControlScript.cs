using UnityEngine;

public class CharacterControlScript : MonoBehaviour
{
	// The player starts facing right //
	public static bool facingRight = true;
}
