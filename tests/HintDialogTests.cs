/*
 * Opens the hint dialog through the GameManager's screen loader and checks its manager. The hint
 * type decides which of the three icons is enabled. Ok closes the dialog back to the main menu
 * with a single true answer and a click sound, and Cancel answers false only once.
 */
using UnityEngine;
using Xunit;

public class HintDialogTests : GameTest
{
	private readonly MyHintDialogBoxManager dialog;
	private readonly List<bool> answers = new List<bool>();

	public HintDialogTests()
	{
		dialog = GameObject.Find("UI Root/Camera/HintDialogBox").GetComponent<MyHintDialogBoxManager>();
		// The answers the dialog gives through dialogBoxDelegate are collected here, in order.
		dialog.dialogBoxDelegate = answers.Add;
		// LoadScreen needs a screen already on the loader's stack, so this relies on Start having
		// opened the first one, which Ok is expected to return to.
		GameObject.Find("GameManager").SendMessage("LoadScreen", "HintDialogBox");
	}

	[Theory]
	[InlineData("HINT_SOLVE_QUESTION", true, false, false)]
	[InlineData("HINT_SHOW_LETTER", false, true, false)]
	[InlineData("HINT_REMOVE_LETTER", false, false, true)]
	public void EachHintShowsOnlyItsIcon(string hint, bool solve, bool showLetter, bool removeLetter)
	{
		// set_HintType is the HintType setter, and SendMessage converts the string to its
		// parameter type.
		dialog.gameObject.SendMessage("set_HintType", hint);
		Assert.Equal(new[] { solve, showLetter, removeLetter }, new[] { dialog.SolveHintIcon.enabled, dialog.ShowLetterHintIcon.enabled, dialog.RemoveLetterHintIcon.enabled });
	}

	[Fact]
	public void OkClosesTheDialogAndAnswersTrueOnce()
	{
		dialog.OkButton.SendMessage("OnClick");
		// The second click must not add a second answer.
		dialog.OkButton.SendMessage("OnClick");
		Assert.False(dialog.gameObject.activeSelf);
		Assert.True(GameObject.Find("UI Root/Camera/MainMenuScreen").activeSelf);
		Assert.Equal(new[] { true }, answers);
		Assert.Contains("AudioSource.PlayOneShot: click", log.ToString());
	}

	[Fact]
	public void CancelAnswersFalseOnceUntilTheDialogOpensAgain()
	{
		dialog.CancelButton.SendMessage("OnClick");
		dialog.CancelButton.SendMessage("OnClick");
		Assert.Equal(new[] { false }, answers);
	}
}
