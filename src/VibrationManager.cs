using UnityEngine;

public static class VibrationManager
{
	// Vibrates the phone; a length of 0 means vibration is turned off //
	public static void Vibrate(long milliseconds)
		{
			if (milliseconds > 0)
				{
					Handheld.Vibrate();
				}
		}
}
