/*
 * Runs the game's scripts without the engine by doing its work by hand. It adds components to
 * GameObjects and sends the lifecycle messages in the engine's order. It then subscribes console
 * printers to RpgData's events before changing RpgData's values, so each change prints a line.
 */
using System;
using I2.Loc;
using UnityEngine;
using UnityEngine.UI;
using Velnotia;

/// <summary>
/// Plays the engine's part: puts the scripts on GameObjects, sends them their messages, and uses
/// RpgData as the game's screens do.
/// </summary>
public static class Program
{
	public static void Main()
	{
		var button = new GameObject("PlayButton");
		SpriteChanger changer = button.AddComponent<SpriteChanger>();
		changer.Active = new Sprite { name = "button_active" };
		changer.Pressed = new Sprite { name = "button_pressed" };
		// OnEnable goes before Start, as the engine sends them, and SendMessage reaches every
		// component that has the method.
		button.SendMessage("OnEnable");
		button.SendMessage("Start");
		for (int press = 1; press <= 3; press++)
		{
			changer.Press();
			// The three presses print the pressed, the active, then the pressed sprite.
			Console.WriteLine("Press " + press + ": " + button.GetComponent<Image>().sprite.name);
		}

		// A click switches only to a listed language, so the list is filled first, and being
		// static it holds for the rest of the run.
		LocalizationManager.Languages.AddRange(new[] { "English", "French", "German" });
		LocalizationManager.CurrentLanguage = "English";
		var languageButton = new GameObject("LanguageButton");
		dfSetLanguage setLanguage = languageButton.AddComponent<dfSetLanguage>();
		// The second name is not offered, so the current language stays French after that click.
		foreach (string language in new[] { "French", "Klingon" })
		{
			setLanguage.Language = language;
			languageButton.SendMessage("OnClick");
			Console.WriteLine("Clicked " + language + ", current language: " + LocalizationManager.CurrentLanguage);
		}

		RpgData.OnBalanceChanged += () => Console.WriteLine("Balance: " + RpgData.CoinsAmount);
		RpgData.OnDoublerChanged += () => Console.WriteLine("Doubler: x" + RpgData.MultyplierCoinsAndExperience);
		RpgData.OnMeatCountChanged += () => Console.WriteLine("Meat: " + RpgData.MeatCount + " of " + RpgData.MeatCountMax);
		RpgData.OnMissionStatsChanged += mission => Console.WriteLine("Mission progress: " + mission);
		RpgData.OnHomeItemBought += item => Console.WriteLine("Home item bought: " + item);
		RpgData.OnKillEnemy += (mission, total) => Console.WriteLine("Kill mission " + mission + ": " + total);
		RpgData.OnSoundChanged += () => Console.WriteLine("Sound level: " + RpgData.SoundLevel);
		RpgData.OnMusicChanged += () => Console.WriteLine("Music level: " + RpgData.MusicLevel);
		RpgData.OnCameraModeChanged += () => Console.WriteLine("Camera fixed: " + RpgData.IsCameraFixed);

		// Set before the coins change. With a multiplier of 2, AddCoins(100) adds 200, while
		// ReduceCoins(50) takes off 50 unscaled.
		RpgData.MultyplierCoinsAndExperience = 2;
		RpgData.AddCoins(100);
		RpgData.ReduceCoins(50);
		RpgData.AddMeat(40);
		RpgData.OpenHomeElement(HomeItemType.ISLAND_DECOR_LAGUNA);
		Console.WriteLine("Laguna unlocked: " + RpgData.IsHomeElementUnlocked(HomeItemType.ISLAND_DECOR_LAGUNA));
		var wolf = new ItemName { name = "Wolf" };
		RpgData.AddKilled(wolf);
		Console.WriteLine("Wolves killed: " + RpgData.GetKilled(wolf));
		RpgData.SoundLevel = 0.9f;
		// Reads the entry RpgData has just saved, since both use the same coins key.
		Console.WriteLine("Saved coins, read through RpgDataExperimental: " + RpgDataExperimental.CoinsAmount.Value);
	}
}
