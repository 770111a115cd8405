/*
 * Reads and writes the player's saved values through PlayerPrefs under fixed keys; a key never
 * saved loads as 0, the default of GetInt.
 */
using UnityEngine;

public static class MyPlayerPrefsManager {

	public static int loadCoin()
	{
		return PlayerPrefs.GetInt("Coin");
	}

	public static void saveCoin(int coin)
	{
		PlayerPrefs.SetInt("Coin", coin);
	}

	public static int loadZeroIfFirstTime()
	{
		return PlayerPrefs.GetInt("ZeroIfFirstTime");
	}

	public static void saveZeroIfFirstTime(int value)
	{
		PlayerPrefs.SetInt("ZeroIfFirstTime", value);
	}

	public static void saveIfSharedAppUsingFacebook(int value)
	{
		PlayerPrefs.SetInt("IfSharedAppUsingFacebook", value);
	}

	public static void saveLanguage(string language)
	{
		PlayerPrefs.SetString("Language", language);
	}
}
