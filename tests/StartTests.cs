/*
 * Checks what a game start does: coins are granted only on the first start, the default language
 * and main menu are set, and the database files are copied into persistentDataPath, each under its
 * own rule. It also checks how category ids map to names.
 */
using UnityEngine;
using Xunit;

public class StartTests : GameTest
{
	[Fact]
	public void FirstStartGivesCoinsOpensFirstScreenAndSetsLanguage()
	{
		Assert.Equal(MyGameConstants.COIN_FIRST_TIME, MyPlayerPrefsManager.loadCoin());
		Assert.Equal(MyGameConstants.DEFAULT_LANGUAGE, Localization.language);
		Assert.True(GameObject.Find("UI Root/Camera/MainMenuScreen").activeInHierarchy);
	}

	[Fact]
	public void SecondStartGivesNoCoins()
	{
		// A saved coin count marks a later start, so Restart must not add the first-time coins.
		MyPlayerPrefsManager.saveCoin(5);
		Restart();
		Assert.Equal(5, MyPlayerPrefsManager.loadCoin());
	}

	[Fact]
	public void QuestionsAreCopiedAtEveryStartTheGameStateAndHintsOnlyWhenMissing()
	{
		string folder = Application.persistentDataPath + "/";
		foreach (string file in new[] { "libquest.dll", "libgamestate.dll", "libhint.dll" })
			File.WriteAllText(folder + file, "changed");
		// Deleting the hint file makes Restart recreate it; the changed game state must survive.
		File.Delete(folder + "libhint.dll");
		Restart();
		Assert.Equal("", File.ReadAllText(folder + "libquest.dll"));
		Assert.Equal("changed", File.ReadAllText(folder + "libgamestate.dll"));
		Assert.True(File.Exists(folder + "libhint.dll"));
		Assert.Equal("URI=file:" + folder + "libquest.dll", MyGameConstants.DB_CONNECTION_STRING_FILE_QUESTION);
	}

	[Fact]
	public void CategoryNames()
	{
		Assert.Equal("Category2", MyGameConstants.GetCategoryName(2));
		// An id with no category gets the fallback name.
		Assert.Equal("No category", MyGameConstants.GetCategoryName(9));
	}
}
