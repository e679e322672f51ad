using Velnotia;

namespace Assets.Scripts.Storage.Properties
{
	/// <summary>
	/// Stored as 1 or 0, as RpgData stores its plain flags.
	/// </summary>
	public class BoolStorageProperty : StorageProperty<bool>
	{
		public BoolStorageProperty(string key, bool defaultValue)
			: base(key, defaultValue,
				(k, d) => RpgDataUtils.GetInt(k, d ? 1 : 0) == 1,
				(k, v) => RpgDataUtils.SetInt(k, v ? 1 : 0))
		{
		}
	}
}
