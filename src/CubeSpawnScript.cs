using UnityEngine;

public class CubeSpawnScript : MonoBehaviour
{
	// Records that this level's cube has been taken //
	public void CubeSave ()
		{
			PlayerPrefs.SetInt(Application.loadedLevelName + "_Cube", 1);
		}

	// Counts the cubes picked up; BonusUnlock reads the count //
	public void CubeCounter ()
		{
			PlayerPrefs.SetInt("CubeCount", PlayerPrefs.GetInt("CubeCount") + 1);
		}
}
