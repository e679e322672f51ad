/*
 * Wraps one saved int entry, read and written through RpgDataUtils under its key.
 */
using Velnotia;

namespace Assets.Scripts.Storage.Properties
{
	public class IntStorageProperty : StorageProperty<int>
	{
		public IntStorageProperty(string key, int defaultValue)
			: base(key, defaultValue, RpgDataUtils.GetInt, RpgDataUtils.SetInt)
		{
		}
	}
}
