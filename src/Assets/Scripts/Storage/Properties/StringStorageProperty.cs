/*
 * Wraps one saved string entry, where a missing key reads the given default value.
 */
using Velnotia;

namespace Assets.Scripts.Storage.Properties
{
	public class StringStorageProperty : StorageProperty<string>
	{
		public StringStorageProperty(string key, string defaultValue)
			: base(key, defaultValue, RpgDataUtils.GetString, RpgDataUtils.SetString)
		{
		}
	}
}
