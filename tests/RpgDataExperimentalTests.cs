/*
 * Checks that RpgDataExperimental's properties read and write the same saved entries as RpgData,
 * with bools kept as 1 or 0.
 */
using UnityEngine;
using Xunit;

public class RpgDataExperimentalTests
{
	[Fact]
	public void PropertiesShareTheEntriesWhoseKeysMatchRpgData()
	{
		RpgData.AddCoins(5);
		Assert.Equal(RpgData.CoinsAmount, RpgDataExperimental.CoinsAmount.Value);
		RpgData.PlayerName = "Brann";
		Assert.Equal("Brann", RpgDataExperimental.PlayerName.Value);

		// Writes go straight to PlayerPrefs, so reading the raw key right afterwards sees the new
		// value.
		RpgDataExperimental.MeatCount.Value = 4;
		Assert.Equal(4, PlayerPrefs.GetInt("velnotia_meatcount", -1));
		RpgDataExperimental.IsCameraFixed.Value = true;
		Assert.Equal(1, PlayerPrefs.GetInt("velnotia_is_camera_fixed", -1));
		Assert.True(RpgDataExperimental.IsCameraFixed.Value);

		// The meat max is kept under a key of its own.
		RpgData.MeatCountMax = 30;
		Assert.Equal(15, RpgDataExperimental.MeatCountMax.Value);
	}
}
