using UnityEngine;

public class PreferenceManager {

	// A level never saved reads as the first level.
	public static int getEscapeLevel()
	{
		return PlayerPrefs.GetInt("EscapeLevel", 1);
	}
	public static void setEscapeLevel(int level)
	{
		PlayerPrefs.SetInt("EscapeLevel", level);
	}
	public static int getRiotLevel()
	{
		return PlayerPrefs.GetInt("RiotLevel", 1);
	}
	public static void setRiotLevel(int level)
	{
		PlayerPrefs.SetInt("RiotLevel", level);
	}
}
