/*
 * Declares a second set of player-data fields as typed storage-property objects, all created once
 * in the static constructor with a key and a default. Several keys match RpgData's, but
 * MeatCountMax and PriceForCub use different keys. The music and sensitivity defaults also differ
 * from RpgData's (0.5 and 1 instead of 0.3 and 0.5).
 */
using Assets.Scripts.Storage.Properties;

public static class RpgDataExperimental
{
    #region Properties

    public static readonly IntStorageProperty CoinsAmount;
    public static readonly BoolStorageProperty PurchasedSeasonPass;
    public static readonly IntStorageProperty MeatCount;
    public static readonly IntStorageProperty MeatCountMax;
    public static readonly StringStorageProperty PlayerName;
    public static readonly FloatStorageProperty SoundLevel;
    public static readonly FloatStorageProperty MusicLevel;
    public static readonly BoolStorageProperty IsCameraFixed;
    public static readonly FloatStorageProperty TurnSensitivity;
    public static readonly IntStorageProperty PriceForCub;

    #endregion Properties

    #region Methods

    /// <summary>
    /// Runs once before any field is first used, so every field is assigned before code can read
    /// it.
    /// </summary>
    static RpgDataExperimental()
    {
        #region Money

        CoinsAmount = new IntStorageProperty("velnotia_playercoins", 0);
        // Unlike RpgData.PurchasedSeasonPass, which always returns false, this one has its own
        // key.
        PurchasedSeasonPass = new BoolStorageProperty("velnotia_seasonPass", false);

        #endregion Money

        #region Meat

        MeatCount = new IntStorageProperty("velnotia_meatcount", 0);
        // Uses the key "MeatCountMax", not RpgData's "velnotia_meatcount_max".
        MeatCountMax = new IntStorageProperty("MeatCountMax", 15);

        #endregion Meat

        #region Player Info

        PlayerName = new StringStorageProperty("velnotia_player_name", string.Empty);

        #endregion Player Info

        #region Settings

        SoundLevel = new FloatStorageProperty("velnotia_sound_level", 0.5f);
        MusicLevel = new FloatStorageProperty("velnotia_music_level", 0.5f);
        IsCameraFixed = new BoolStorageProperty("velnotia_is_camera_fixed", false);
        TurnSensitivity = new FloatStorageProperty("velnotia_turn_sensitivity", 1f);

        #endregion Settings

        PriceForCub = new IntStorageProperty("PriceForCub", 500);
    }

    #endregion Methods
}
