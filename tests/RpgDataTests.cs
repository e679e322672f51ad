/*
 * Tests RpgData against the saved values. Each test changes a value and checks three things: the
 * result RpgData returns, the entry left in PlayerPrefs under its key, and the events raised. It
 * then unsubscribes its handlers so later tests count only their own events. Saved values persist
 * for the whole run, so counts are read first and checked as differences.
 */
using System.Collections.Generic;
using UnityEngine;
using Velnotia;
using Xunit;

// The saved values and RpgData's caches are static, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class RpgDataTests
{
	[Fact]
	public void CoinsAreScaledByTheDoublerAndSaved()
	{
		int balanceEvents = 0, doublerEvents = 0;
		System.Action onBalance = () => balanceEvents++;
		System.Action onDoubler = () => doublerEvents++;
		RpgData.OnBalanceChanged += onBalance;
		RpgData.OnDoublerChanged += onDoubler;

		RpgData.MultyplierCoinsAndExperience = 2;
		int before = RpgData.CoinsAmount;
		// With the multiplier at 2, AddCoins(50) adds 100, while ReduceCoins(30) takes off 30
		// unscaled, leaving before + 70.
		Assert.Equal(before + 100, RpgData.AddCoins(50));
		Assert.Equal(before + 70, RpgData.ReduceCoins(30));
		// Reset to 1 so later tests add coins unscaled, and the two multiplier sets give the two
		// doubler events.
		RpgData.MultyplierCoinsAndExperience = 1;

		Assert.Equal(before + 70, PlayerPrefs.GetInt("velnotia_playercoins", -1));
		// One balance event comes from the add and one from the reduce.
		Assert.Equal(2, balanceEvents);
		Assert.Equal(2, doublerEvents);
		RpgData.OnBalanceChanged -= onBalance;
		RpgData.OnDoublerChanged -= onDoubler;
	}

	[Fact]
	public void MeatStopsAtTheMaxAndIgnoresReductionsBelowZero()
	{
		RpgData.MeatCountMax = 15;
		// Worked through: 100 is capped at 15. Taking 20 from 15 would go below zero and is
		// ignored. Then 15 - 5 = 10, and 10 + 3 = 13.
		Assert.Equal(15, RpgData.AddMeat(100));
		Assert.Equal(15, RpgData.ReduceMeat(20));
		Assert.Equal(10, RpgData.ReduceMeat(5));
		Assert.Equal(13, RpgData.AddMeat(3));

		// Raising the max lets the count fill to the new cap, which is then saved.
		RpgData.MeatCountMax = 20;
		Assert.Equal(20, RpgData.AddMeat(100));
		Assert.Equal(20, PlayerPrefs.GetInt("velnotia_meatcount", -1));
	}

	[Fact]
	public void PlayerNameAndSettingsAreSavedAndAnnounced()
	{
		// Each handler records a name, so the order of events can be checked against the order of
		// the setters.
		var changed = new List<string>();
		System.Action onName = () => changed.Add("name");
		System.Action onSound = () => changed.Add("sound");
		System.Action onMusic = () => changed.Add("music");
		System.Action onCamera = () => changed.Add("camera");
		System.Action onQuality = () => changed.Add("quality");
		System.Action onSensitivity = () => changed.Add("sensitivity");
		RpgData.OnPlayerNameChanged += onName;
		RpgData.OnSoundChanged += onSound;
		RpgData.OnMusicChanged += onMusic;
		RpgData.OnCameraModeChanged += onCamera;
		RpgData.OnQualityLevelChanged += onQuality;
		RpgData.OnChangeSensitivity += onSensitivity;

		RpgData.PlayerName = "Ayla";
		RpgData.SoundLevel = 0.8f;
		RpgData.MusicLevel = 0.1f;
		RpgData.IsCameraFixed = false;
		RpgData.QualityLevel = QualityController.LevelOfQuality.HIGH;
		RpgData.TurnSensitivity = 0.7f;

		Assert.Equal(new[] { "name", "sound", "music", "camera", "quality", "sensitivity" }, changed);
		Assert.Equal("Ayla", RpgData.PlayerName);
		Assert.Equal(0.8f, PlayerPrefs.GetFloat("velnotia_sound_level", -1f));
		Assert.Equal(0.1f, RpgData.MusicLevel);
		Assert.False(RpgData.IsCameraFixed);
		// The camera flag was set false, yet 1 is saved, so RpgData keeps this flag inverted in
		// storage.
		Assert.Equal(1, PlayerPrefs.GetInt("velnotia_is_camera_fixed", -1));
		RpgData.IsCameraFixed = true;
		Assert.True(RpgData.IsCameraFixed);
		Assert.Equal(QualityController.LevelOfQuality.HIGH, RpgData.QualityLevel);
		Assert.Equal(0.7f, RpgData.TurnSensitivity);

		RpgData.OnPlayerNameChanged -= onName;
		RpgData.OnSoundChanged -= onSound;
		RpgData.OnMusicChanged -= onMusic;
		RpgData.OnCameraModeChanged -= onCamera;
		RpgData.OnQualityLevelChanged -= onQuality;
		RpgData.OnChangeSensitivity -= onSensitivity;

		// With no listener the setters still save and return.
		RpgData.SoundLevel = 0.4f;
		RpgData.MusicLevel = 0.2f;
		RpgData.IsCameraFixed = false;
		Assert.Equal(0.4f, PlayerPrefs.GetFloat("velnotia_sound_level", -1f));
		Assert.Equal(0.2f, RpgData.MusicLevel);
		Assert.False(RpgData.IsCameraFixed);
	}

	[Fact]
	public void CubPriceStartsAt500AndIsSaved()
	{
		// Relies on no earlier write to the cub price key during the run, and only this test sets
		// it.
		Assert.Equal(500, RpgData.PriceForCub);
		RpgData.PriceForCub = 650;
		Assert.Equal(650, RpgData.PriceForCub);
		Assert.Equal(650, PlayerPrefs.GetInt("velnotia_price_for_cub", -1));
	}

	[Fact]
	public void OpeningHomeItemsUnlocksThemAndRaisesTheirMissions()
	{
		var missions = new List<MissionType>();
		var bought = new List<HomeItemType>();
		System.Action<MissionType> onMission = missions.Add;
		System.Action<HomeItemType> onBought = bought.Add;
		RpgData.OnMissionStatsChanged += onMission;
		RpgData.OnHomeItemBought += onBought;

		// Walks every enum member in declaration order, and each must be locked before opening and
		// unlocked after.
		var items = (HomeItemType[])System.Enum.GetValues(typeof(HomeItemType));
		foreach (HomeItemType item in items)
		{
			Assert.False(RpgData.IsHomeElementUnlocked(item));
			RpgData.OpenHomeElement(item);
			Assert.True(RpgData.IsHomeElementUnlocked(item));
		}

		// Five items open but only four missions are raised, because the fish net raises no
		// mission event, though its purchase is still announced.
		Assert.Equal(new[] { MissionType.OPEN_LAGUNA, MissionType.OPEN_SKELETON, MissionType.SECOND_FLOOR, MissionType.OPEN_ROCK }, missions);
		Assert.Equal(items, bought);
		// The unlock is saved as 1 under the prefix plus the member's name.
		Assert.Equal(1, PlayerPrefs.GetInt("velnotia_decor_ISLAND_FISH_NET", 0));
		RpgData.OnMissionStatsChanged -= onMission;

		// With no mission listener the purchase is still announced.
		RpgData.OpenHomeElement(HomeItemType.ISLAND_ROCK_ISLAND);
		// Opening an item that is already unlocked still announces it as bought.
		Assert.Equal(HomeItemType.ISLAND_ROCK_ISLAND, bought[bought.Count - 1]);
		RpgData.OnHomeItemBought -= onBought;
	}

	[Fact]
	public void KillsAreCountedPerEnemyNameAndInTotal()
	{
		var wolf = new ItemName { name = "Wolf" };
		var bear = new ItemName { name = "Bear" };
		var named = new List<string>();
		var missions = new List<string>();
		System.Action<string> onNamed = named.Add;
		System.Action<MissionType, int> onKill = (m, n) => missions.Add(m + " " + n);
		RpgData.OnKilledNamedEnemy += onNamed;
		RpgData.OnKillEnemy += onKill;

		// Counts are read first, because the saved counters persist through the run.
		int wolves = RpgData.GetKilled(wolf), bears = RpgData.GetKilled(bear), total = RpgData.TotalKilled;
		RpgData.AddKilled(wolf, 2);
		// A separate asset with the same name adds to the same counter, because kills are keyed by
		// name.
		RpgData.AddKilled(new ItemName { name = "Wolf" });

		Assert.Equal(wolves + 3, RpgData.GetKilled(wolf));
		Assert.Equal(bears, RpgData.GetKilled(bear));
		Assert.Equal(total + 3, RpgData.TotalKilled);
		// One named-enemy event comes per AddKilled call, not per kill.
		Assert.Equal(new[] { "Wolf", "Wolf" }, named);
		// Each call raises both kill missions with the new total: total + 2 after the first call,
		// total + 3 after the second.
		Assert.Equal(new[] { "KILLED_FIRST " + (total + 2), "KILLED_20 " + (total + 2), "KILLED_FIRST " + (total + 3), "KILLED_20 " + (total + 3) }, missions);
		RpgData.OnKilledNamedEnemy -= onNamed;
		RpgData.OnKillEnemy -= onKill;
	}

	[Fact]
	public void MissionStatsRaiseTheirMissionType()
	{
		var missions = new List<MissionType>();
		System.Action<MissionType> onMission = missions.Add;
		RpgData.OnMissionStatsChanged += onMission;

		int rised = RpgData.TotalCubsRised, released = RpgData.TotalCubsReleased;
		// The test expects one mission event per assignment, with reads raising none.
		RpgData.TotalCubsRised += 1;
		RpgData.TotalCubsReleased += 2;
		RpgData.Tutorial = true;
		RpgData.FindMate = true;

		Assert.Equal(new[] { MissionType.RISE_CUB, MissionType.RELEASE_CUB, MissionType.TUTORIAL, MissionType.FIND_MATE }, missions);
		Assert.Equal(rised + 1, RpgData.TotalCubsRised);
		Assert.Equal(released + 2, RpgData.TotalCubsReleased);
		Assert.True(RpgData.Tutorial);
		Assert.True(RpgData.FindMate);
		RpgData.OnMissionStatsChanged -= onMission;
	}

#pragma warning disable 618
	[Fact]
	public void FlagsReadTheirDefaultsAndKeepWhatIsSet()
	{
		// A fresh install reads these defaults: the first five true and the last three false.
		Assert.True(RpgData.IsFirstTimeAtHome);
		Assert.True(RpgData.IsFirstTimeLoadedGame);
		Assert.True(RpgData.IsHuntingWithFamily);
		Assert.True(RpgData.IsPlayerBoy);
		Assert.True(RpgData.IsBloodMode);
		Assert.False(RpgData.IsAlreadyReached50Lvl);
		Assert.False(RpgData.IsRated);
		Assert.False(RpgData.IsFirstTimeLevelUpEnded);

		int rated = 0;
		System.Action onRate = () => rated++;
		// OnRate is expected to fire exactly once across all the sets below.
		RpgData.OnRate += onRate;
		RpgData.IsFirstTimeAtHome = false;
		RpgData.IsFirstTimeLoadedGame = false;
		RpgData.IsHuntingWithFamily = false;
		RpgData.IsPlayerBoy = false;
		RpgData.IsBloodMode = false;
		RpgData.IsAlreadyReached50Lvl = true;
		RpgData.IsAlreadyReached100Lvl = true;
		RpgData.IsBuyForRealMoney = true;
		RpgData.IsRated = true;
		RpgData.IsGameTutorialEnded = true;
		RpgData.IsFirstTimeLevelUpEnded = true;
		RpgData.OnRate -= onRate;

		// Both flags were set false, yet 1 is saved, so these two are stored inverted.
		Assert.Equal(1, PlayerPrefs.GetInt("velnotia_first_time_home", -1));
		Assert.Equal(1, PlayerPrefs.GetInt("velnotia_is_player_boy", -1));
		Assert.False(RpgData.IsFirstTimeAtHome || RpgData.IsFirstTimeLoadedGame || RpgData.IsHuntingWithFamily);
		Assert.False(RpgData.IsPlayerBoy || RpgData.IsBloodMode);
		Assert.True(RpgData.IsAlreadyReached50Lvl && RpgData.IsAlreadyReached100Lvl && RpgData.IsBuyForRealMoney);
		Assert.True(RpgData.IsRated && RpgData.IsGameTutorialEnded && RpgData.IsFirstTimeLevelUpEnded);
		Assert.Equal(1, rated);

		RpgData.HealthPotionAmount = 3;
		RpgData.ManaPotionAmount = 2;
		RpgData.CurrentWeaponName = "Axe";
		Assert.Equal(3, RpgData.HealthPotionAmount);
		Assert.Equal(2, RpgData.ManaPotionAmount);
		Assert.Equal("Axe", RpgData.CurrentWeaponName);
	}
#pragma warning restore 618

	[Fact]
	public void SeasonPassReadsUnpaidWhateverIsStored()
	{
		Assert.False(RpgData.PurchasedSeasonPass);
		// RpgData's pass reads false both before and after true is saved through the experimental
		// property.
		RpgDataExperimental.PurchasedSeasonPass.Value = true;
		Assert.False(RpgData.PurchasedSeasonPass);
	}
}
