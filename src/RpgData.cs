/*
 * Keeps the player's saved progress and settings as static properties, each backed by a storage
 * key read and written through RpgDataUtils (one flag goes straight to Unity's PlayerPrefs).
 * Coins, meat, meat cap, name, sound, music, sensitivity, cub price and the coin multiplier are
 * cached in fields that hold a sentinel (-1 or null) until the first read loads them. Setters
 * store the value and then raise a matching static event, so UI and mission code can subscribe
 * rather than poll. Coin gains pass through the multiplier, meat changes are kept within zero and
 * the cap, and kills and home purchases feed mission events.
 */
using Velnotia;
using UnityEngine;

public class RpgData
{
    /// <summary>
    /// Change events are raised only after the new value is stored, so handlers that read the
    /// properties see the updated value.
    /// </summary>
    public static System.Action OnBalanceChanged;
    public static System.Action OnDoublerChanged;
    public static System.Action OnPotionsChanged;
    public static System.Action OnMusicChanged;
    public static System.Action OnSoundChanged;
    public static System.Action OnCameraModeChanged;
    public static System.Action OnQualityLevelChanged;
    public static System.Action OnPlayerNameChanged;
    public static System.Action OnMeatCountChanged;
    public static System.Action OnRate;

    /// <summary>
    /// Returns false on every read and has no setter or storage key.
    /// </summary>
    public static bool PurchasedSeasonPass
    {
        get
        {
            return false;
        }
    }

    public static System.Action OnChangeSensitivity;
    public static System.Action<string> OnKilledNamedEnemy;

    public static System.Action<MissionType> OnMissionStatsChanged;
    public static System.Action<HomeItemType> OnHomeItemBought;

    /// <summary>
    /// Raised by TotalKilled's setter with the new running total, once for each kill mission type.
    /// </summary>
    public static System.Action<MissionType, int> OnKillEnemy;

    #region cache
    /// <summary>
    /// A negative value in these caches means "not loaded yet", so the next getter reads storage.
    /// If a negative number is ever stored, the getter goes back to storage on every call.
    /// </summary>
    private static int _coinsAmountCache = -1;
    private static int _meatCountCache = -1;
    private static int _meatCountMaxCache = -1;
    private static string _playerNameCache = null;
    private static float _soundLvlCache = -1f;
    private static float _musicLvlCache = -1f;
    private static float _turnSensCache = -1f;
    private static int _priceForCubCache = -1;
    private static int _coinsMultCache = -1;
    #endregion cache

    #region coins
    /// <summary>
    /// Read once from storage with a default of 0 and served from the cache afterwards. Only
    /// AddCoins and ReduceCoins can change it.
    /// </summary>
    public static int CoinsAmount
    {
        get
        {
            if (_coinsAmountCache < 0)
            {
                _coinsAmountCache = RpgDataUtils.GetInt("velnotia_playercoins", 0);
            }
            return _coinsAmountCache;
        }
        private set
        {
            // The cache is updated before storage and before OnBalanceChanged fires, so a handler
            // reading CoinsAmount gets the new balance.
            _coinsAmountCache = value;
            RpgDataUtils.SetInt("velnotia_playercoins", value);
            if (OnBalanceChanged != null)
            {
                OnBalanceChanged();
            }
        }
    }

    /// <summary>
    /// Gains are scaled by the current multiplier, while ReduceCoins is not. With a multiplier of 2
    /// and a balance of 100, AddCoins(30) stores 160 and returns 160.
    /// </summary>
    public static int AddCoins(int number)
    {
        CoinsAmount = CoinsAmount + number * MultyplierCoinsAndExperience;
        return CoinsAmount;
    }

    /// <summary>
    /// Subtracts the exact amount with no multiplier and returns the stored balance.
    /// </summary>
    public static int ReduceCoins(int number)
    {
        CoinsAmount = CoinsAmount - number;
        return CoinsAmount;
    }
    #endregion coins

    #region meat
    /// <summary>
    /// Cached like CoinsAmount. Meat is changed through AddMeat and ReduceMeat, which keep it
    /// within 0 to MeatCountMax.
    /// </summary>
    public static int MeatCount
    {
        get
        {
            if (_meatCountCache < 0)
            {
                _meatCountCache = RpgDataUtils.GetInt("velnotia_meatcount", 0);
            }
            return _meatCountCache;
        }
        private set
        {
            _meatCountCache = value;
            RpgDataUtils.SetInt("velnotia_meatcount", value);
            if (OnMeatCountChanged != null)
            {
                OnMeatCountChanged();
            }
        }
    }

    /// <summary>
    /// Clamps the result to the cap. With a cap of 15 and 12 meat, AddMeat(5) gives 17, which is
    /// over the cap, so 15 is stored. A current count below zero is also reset to the cap.
    /// </summary>
    public static int AddMeat(int count)
    {
        int newCount = MeatCount + count;
        if (newCount <= MeatCountMax && MeatCount >= 0)
            MeatCount = newCount;
        else
            MeatCount = MeatCountMax;
        return MeatCount;
    }

    /// <summary>
    /// Removes meat only when enough is held; otherwise nothing changes. With 3 meat, ReduceMeat(5)
    /// leaves 3 and raises no event.
    /// </summary>
    public static int ReduceMeat(int count)
    {
        if (MeatCount - count >= 0)
            MeatCount -= count;
        return MeatCount;
    }

    /// <summary>
    /// Defaults to 15 when nothing is stored. Changing the cap does not adjust the current
    /// MeatCount, but it raises the same OnMeatCountChanged event so meat displays refresh.
    /// </summary>
    public static int MeatCountMax
    {
        get
        {
            if (_meatCountMaxCache < 0)
            {
                _meatCountMaxCache = RpgDataUtils.GetInt("velnotia_meatcount_max", 15);
            }
            return _meatCountMaxCache;
        }
        set
        {
            _meatCountMaxCache = value;
            RpgDataUtils.SetInt("velnotia_meatcount_max", value);
            if (OnMeatCountChanged != null)
            {
                OnMeatCountChanged();
            }
        }
    }

    #endregion meat


    #region player name


    /// <summary>
    /// A null cache means "not loaded". The empty-string default is non-null, so storage is read
    /// only once even for a player with no saved name.
    /// </summary>
    public static string PlayerName
    {
        get
        {
            if (_playerNameCache == null)
            {
                _playerNameCache = RpgDataUtils.GetString("velnotia_player_name", string.Empty);
            }
            return _playerNameCache;
        }
        set
        {
            // Storage is written before the cache here, the reverse of the coin setter; either way
            // both hold the value before OnPlayerNameChanged fires.
            RpgDataUtils.SetString("velnotia_player_name", value);
            _playerNameCache = value;
            if (OnPlayerNameChanged != null)
            {
                OnPlayerNameChanged();
            }
        }
    }
    #endregion player name

    #region settings
    /// <summary>
    /// Defaults to 0.5 on first read. Any value of 0 or above stays cached; a negative value makes
    /// the next get read storage again.
    /// </summary>
    public static float SoundLevel
    {
        get
        {
            if (_soundLvlCache < 0f)
            {
                _soundLvlCache = RpgDataUtils.GetFloat("velnotia_sound_level", 0.5f);
            }
            return _soundLvlCache;
        }
        set
        {
            _soundLvlCache = value;
            RpgDataUtils.SetFloat("velnotia_sound_level", value);
            if (OnSoundChanged != null)
            {
                OnSoundChanged();
            }
        }
    }

    /// <summary>
    /// Same caching as SoundLevel, with a default of 0.3.
    /// </summary>
    public static float MusicLevel
    {
        get
        {
            if (_musicLvlCache < 0f)
            {
                _musicLvlCache = RpgDataUtils.GetFloat("velnotia_music_level", 0.3f);
            }
            return _musicLvlCache;
        }
        set
        {
            _musicLvlCache = value;
            RpgDataUtils.SetFloat("velnotia_music_level", value);
            if (OnMusicChanged != null)
            {
                OnMusicChanged();
            }
        }
    }

    /// <summary>
    /// The stored value is inverted: 0, which is also the missing-key default, means fixed, and 1
    /// means free. A fresh install therefore starts with a fixed camera. Not cached, so each get
    /// reads storage.
    /// </summary>
    public static bool IsCameraFixed
    {
        get
        {
            return RpgDataUtils.GetInt("velnotia_is_camera_fixed", 0) == 0;
        }
        set
        {
            RpgDataUtils.SetInt("velnotia_is_camera_fixed", value == true ? 0 : 1);
            if (OnCameraModeChanged != null)
            {
                OnCameraModeChanged();
            }
        }
    }

    /// <summary>
    /// The stored int is cast directly to the enum with no range check, and defaults to the enum
    /// value 0. Not cached.
    /// </summary>
    public static QualityController.LevelOfQuality QualityLevel
    {
        get
        {
            return (QualityController.LevelOfQuality)RpgDataUtils.GetInt("velnotia_quality_level", 0);
        }
        set
        {
            RpgDataUtils.SetInt("velnotia_quality_level", (int)value);
            if (OnQualityLevelChanged != null)
            {
                OnQualityLevelChanged();
            }
        }
    }

    /// <summary>
    /// Defaults to 0.5. Setting it raises OnChangeSensitivity, whose name does not follow the other
    /// On...Changed events.
    /// </summary>
    public static float TurnSensitivity
    {
        get
        {
            if (_turnSensCache < 0f)
            {
                _turnSensCache = RpgDataUtils.GetFloat("velnotia_turn_sensitivity", 0.5f);
            }
            return _turnSensCache;
        }
        set
        {
            RpgDataUtils.SetFloat("velnotia_turn_sensitivity", value);
            _turnSensCache = value;
            if (OnChangeSensitivity != null)
            {
                OnChangeSensitivity();
            }
        }
    }
    #endregion settings

    #region home page
    /// <summary>
    /// Defaults to 500. The setter raises no event, so anything showing the price has to read it
    /// again itself.
    /// </summary>
    public static int PriceForCub
    {
        get
        {
            if (_priceForCubCache < 0)
            {
                _priceForCubCache = RpgDataUtils.GetInt("velnotia_price_for_cub", 500);
            }
            return _priceForCubCache;
        }
        set
        {
            _priceForCubCache = value;
            RpgDataUtils.SetInt("velnotia_price_for_cub", value);
        }
    }
    #endregion home page

    #region doubler
    /// <summary>
    /// Defaults to 1, so AddCoins credits amounts unchanged until something stores a higher
    /// multiplier. A change affects only AddCoins calls made after it.
    /// </summary>
    public static int MultyplierCoinsAndExperience
    {
        get
        {
            if (_coinsMultCache < 0)
            {
                _coinsMultCache = RpgDataUtils.GetInt("velnotia_coins_multyplier", 1);
            }
            return _coinsMultCache;
        }
        set
        {
            RpgDataUtils.SetInt("velnotia_coins_multyplier", value);
            _coinsMultCache = value;

            if (OnDoublerChanged != null)
            {
                OnDoublerChanged();
            }
        }
    }
    #endregion doubler

    #region home items
    /// <summary>
    /// Marks an item as owned by storing 1 under "velnotia_decor_" plus the enum name. That is the
    /// same key and value IsHomeElementUnlocked checks.
    /// </summary>
    public static void OpenHomeElement(HomeItemType homeItemType)
    {
        RpgDataUtils.SetInt("velnotia_decor_" + homeItemType.ToString(), 1);
        // Only four item types lead to a mission update. ISLAND_FISH_NET and any type not listed
        // just fall through to the purchase event below.
        switch (homeItemType)
        {
            case HomeItemType.ISLAND_DECOR_LAGUNA:
                if (OnMissionStatsChanged != null)
                    OnMissionStatsChanged(MissionType.OPEN_LAGUNA);
                break;
            case HomeItemType.ISLAND_DECOR_SKELETON:
                if (OnMissionStatsChanged != null)
                    OnMissionStatsChanged(MissionType.OPEN_SKELETON);
                break;
            case HomeItemType.ISLAND_BRIDGE_SECOND_FLOOR:
                if (OnMissionStatsChanged != null)
                    OnMissionStatsChanged(MissionType.SECOND_FLOOR);
                break;
            case HomeItemType.ISLAND_ROCK_ISLAND:
                if (OnMissionStatsChanged != null)
                    OnMissionStatsChanged(MissionType.OPEN_ROCK);
                break;
            case HomeItemType.ISLAND_FISH_NET:
                break;
        }

        // Raised for every item type after the unlock flag is stored and after any mission event.
        if (OnHomeItemBought != null)
            OnHomeItemBought(homeItemType);
    }

    /// <summary>
    /// Counts as unlocked only when exactly 1 is stored; a missing key reads as 0, which means
    /// locked.
    /// </summary>
    public static bool IsHomeElementUnlocked(HomeItemType type)
    {
        return RpgDataUtils.GetInt("velnotia_decor_" + type.ToString(), 0) == 1;
    }
    #endregion home items

    #region killing mission
    /// <summary>
    /// Not cached. The setter passes the new total to the kill-mission handlers twice, once as
    /// KILLED_FIRST and once as KILLED_20, so each mission can check its own threshold.
    /// </summary>
    public static int TotalKilled
    {
        get
        {
            return RpgDataUtils.GetInt("velnotia_killed_total_killed", 0);
        }
        set
        {
            RpgDataUtils.SetInt("velnotia_killed_total_killed", value);
            if (OnKillEnemy != null)
            {
                OnKillEnemy(MissionType.KILLED_FIRST, value);
                OnKillEnemy(MissionType.KILLED_20, value);
            }
        }
    }

    /// <summary>
    /// The per-enemy count goes under "velnotia_killed_" plus the ItemName's name. It is stored
    /// before OnKilledNamedEnemy fires, so handlers see the new value through GetKilled.
    /// </summary>
    public static void AddKilled(ItemName name, int count = 1)
    {
        RpgDataUtils.SetInt("velnotia_killed_" + name.name, GetKilled(name) + count);
        if (OnKilledNamedEnemy != null)
        {
            OnKilledNamedEnemy(name.name);
        }
        // This is a read-modify-write through TotalKilled, so it also raises OnKillEnemy with the
        // new total after the named-enemy event.
        TotalKilled += count;
    }

    public static int GetKilled(ItemName name)
    {
        return RpgDataUtils.GetInt("velnotia_killed_" + name.name, 0);
    }
    #endregion killing mission

    #region cubs mission
    /// <summary>
    /// Not cached. Callers update it with +=, and each write raises the RISE_CUB mission event.
    /// </summary>
    public static int TotalCubsRised
    {
        get
        {
            return RpgDataUtils.GetInt("velnotia_total_cubs_rised", 0);
        }
        set
        {
            RpgDataUtils.SetInt("velnotia_total_cubs_rised", value);
            if (OnMissionStatsChanged != null)
            {
                OnMissionStatsChanged(MissionType.RISE_CUB);
            }
        }
    }
    /// <summary>
    /// Same as TotalCubsRised, but raises RELEASE_CUB.
    /// </summary>
    public static int TotalCubsReleased
    {
        get
        {
            return RpgDataUtils.GetInt("velnotia_total_cubs_released", 0);
        }
        set
        {
            RpgDataUtils.SetInt("velnotia_total_cubs_released", value);
            if (OnMissionStatsChanged != null)
            {
                OnMissionStatsChanged(MissionType.RELEASE_CUB);
            }
        }
    }

    #endregion cubs mission

    #region tutorial mission
    /// <summary>
    /// Any positive stored value counts as completed. The setter stores 1 or 0 and raises the
    /// TUTORIAL mission event.
    /// </summary>
    public static bool Tutorial
    {
        get
        {
            return RpgDataUtils.GetInt("velnotia_tutorial_completed", 0) > 0;
        }
        set
        {
            RpgDataUtils.SetInt("velnotia_tutorial_completed", value == true ? 1 : 0);
            if (OnMissionStatsChanged != null)
            {
                OnMissionStatsChanged(MissionType.TUTORIAL);
            }
        }
    }
    #endregion tutorial mission

    #region find mate mission
    /// <summary>
    /// Stored and read like Tutorial, but raises FIND_MATE.
    /// </summary>
    public static bool FindMate
    {
        get
        {
            return RpgDataUtils.GetInt("velnotia_find_mate", 0) > 0;
        }
        set
        {
            RpgDataUtils.SetInt("velnotia_find_mate", value == true ? 1 : 0);
            if (OnMissionStatsChanged != null)
            {
                OnMissionStatsChanged(MissionType.FIND_MATE);
            }
        }
    }
    #endregion find mate mission

    #region achievements
    /// <summary>
    /// Inverted: a missing key (0) means it is the first visit, and setting false stores 1.
    /// </summary>
    public static bool IsFirstTimeAtHome
    {
        get
        {
            return RpgDataUtils.GetInt("velnotia_first_time_home", 0) == 0;
        }
        set
        {
            RpgDataUtils.SetInt("velnotia_first_time_home", value == true ? 0 : 1);
        }
    }

    /// <summary>
    /// Only an exact stored 1 counts as reached. Neither this flag nor the next one raises an
    /// event.
    /// </summary>
    public static bool IsAlreadyReached50Lvl
    {
        get
        {
            return RpgDataUtils.GetInt("velnotia_is_reached_50", 0) == 1;
        }
        set
        {
            RpgDataUtils.SetInt("velnotia_is_reached_50", value == true ? 1 : 0);
        }
    }

    public static bool IsAlreadyReached100Lvl
    {
        get
        {
            return RpgDataUtils.GetInt("velnotia_is_reached_100", 0) == 1;
        }
        set
        {
            RpgDataUtils.SetInt("velnotia_is_reached_100", value == true ? 1 : 0);
        }
    }

    /// <summary>
    /// True only when 1 is stored. No event is raised on change.
    /// </summary>
    public static bool IsBuyForRealMoney
    {
        get
        {
            return RpgDataUtils.GetInt("velnotia_had_bought", 0) == 1;
        }
        set
        {
            RpgDataUtils.SetInt("velnotia_had_bought", value == true ? 1 : 0);
        }
    }
    #endregion achievements

    #region other
    /// <summary>
    /// Inverted like IsFirstTimeAtHome, so a fresh install reads true until false is assigned.
    /// </summary>
    public static bool IsFirstTimeLoadedGame
    {
        get
        {
            return RpgDataUtils.GetInt("velnotia_rpg_first_time_loaded_game", 0) == 0;
        }
        set
        {
            RpgDataUtils.SetInt("velnotia_rpg_first_time_loaded_game", value == true ? 0 : 1);
        }
    }
    #endregion other

    #region building new interface
    /// <summary>
    /// Unlike most flags, the missing-key default is 1, so this starts as true.
    /// </summary>
    public static bool IsHuntingWithFamily
    {
        get
        {
            return RpgDataUtils.GetInt("velnotia_rpg_hunting_with_family", 1) == 1;
        }
        set
        {
            RpgDataUtils.SetInt("velnotia_rpg_hunting_with_family", value ? 1 : 0);
        }
    }

    /// <summary>
    /// The setter raises OnRate whether the new value is true or false.
    /// </summary>
    public static bool IsRated
    {
        get
        {
            return RpgDataUtils.GetInt("velnotia_is_game_rated", 0) == 1;
        }
        set
        {
            RpgDataUtils.SetInt("velnotia_is_game_rated", value == true ? 1 : 0);
            if (OnRate != null)
            {
                OnRate();
            }
        }
    }

    /// <summary>
    /// Any non-zero stored value counts as ended; the setter stores 1 or 0.
    /// </summary>
    public static bool IsGameTutorialEnded
    {
        get
        {
            return RpgDataUtils.GetInt("velnotia_rpg_stats_tutorial", 0) != 0;
        }
        set
        {
            RpgDataUtils.SetInt("velnotia_rpg_stats_tutorial", value == true ? 1 : 0);
        }
    }

    #endregion building new interface

    #region IS PLAYER BOY
    /// <summary>
    /// Inverted: 0, which is also the default, means boy, so a fresh install reads true.
    /// </summary>
    public static bool IsPlayerBoy
    {
        get
        {
            return RpgDataUtils.GetInt("velnotia_is_player_boy", 0) == 0;
        }
        set
        {
            RpgDataUtils.SetInt("velnotia_is_player_boy", value == true ? 0 : 1);
        }
    }

    /// <summary>
    /// Inverted the same way: the default of 0 reads as blood mode on.
    /// </summary>
    public static bool IsBloodMode
    {
        get
        {
            return RpgDataUtils.GetInt("velnotia_is_blood_mod", 0) == 0;
        }
        set
        {
            RpgDataUtils.SetInt("velnotia_is_blood_mod", value ? 0 : 1);
        }
    }
    #endregion IS PLAYER BOY

    /// <summary>
    /// The two potion counts share one OnPotionsChanged event and are not cached.
    /// </summary>
    [System.Obsolete("Used in Warrior Saga")]
    public static int HealthPotionAmount
    {
        get
        {
            return RpgDataUtils.GetInt("velnotia_playerhealthpotions", 0);
        }
        set
        {
            RpgDataUtils.SetInt("velnotia_playerhealthpotions", value);
            if (OnPotionsChanged != null)
            {
                OnPotionsChanged();
            }
        }
    }

    [System.Obsolete("Used in Warrior Saga")]
    public static int ManaPotionAmount
    {
        get
        {
            return RpgDataUtils.GetInt("velnotia_playermanapotions", 0);
        }
        set
        {
            RpgDataUtils.SetInt("velnotia_playermanapotions", value);
            if (OnPotionsChanged != null)
            {
                OnPotionsChanged();
            }
        }
    }

    [System.Obsolete("Used in Warrior Saga")]
    public static string CurrentWeaponName
    {
        get
        {
            return RpgDataUtils.GetString("velnotia_playerweapon", string.Empty);
        }
        set
        {
            RpgDataUtils.SetString("velnotia_playerweapon", value);
        }
    }

    /// <summary>
    /// Goes straight to Unity's PlayerPrefs rather than RpgDataUtils. GetInt with no default
    /// returns 0 for a missing key, which reads as false.
    /// </summary>
    public static bool IsFirstTimeLevelUpEnded
    {
        get
        {
            return PlayerPrefs.GetInt("velnotia_rpg_first_time_level_up") != 0;
        }
        set
        {
            PlayerPrefs.SetInt("velnotia_rpg_first_time_level_up", value == true ? 1 : 0);
        }
    }
}
