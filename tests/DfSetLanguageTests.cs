/*
 * Checks that clicking a dfSetLanguage button changes the current language only when the chosen
 * language is offered.
 */
using I2.Loc;
using UnityEngine;
using Xunit;

public class DfSetLanguageTests
{
	[Fact]
	public void ClickSwitchesOnlyToAnOfferedLanguage()
	{
		// Languages is static and may still hold entries from earlier code, so it is emptied
		// before the offered set is built.
		LocalizationManager.Languages.Clear();
		LocalizationManager.Languages.AddRange(new[] { "English", "German" });
		LocalizationManager.CurrentLanguage = "English";
		var button = new GameObject("Language");
		dfSetLanguage setLanguage = button.AddComponent<dfSetLanguage>();

		setLanguage.Language = "German";
		button.SendMessage("OnClick");
		Assert.Equal("German", LocalizationManager.CurrentLanguage);

		setLanguage.Language = "Klingon";
		button.SendMessage("OnClick");
		setLanguage.Language = string.Empty;
		button.SendMessage("OnClick");
		Assert.Equal("German", LocalizationManager.CurrentLanguage);
	}
}
