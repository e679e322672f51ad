/*
 * Wraps one saved float entry, read and written through RpgDataUtils under its key.
 */
using Velnotia;

namespace Assets.Scripts.Storage.Properties
{
	public class FloatStorageProperty : StorageProperty<float>
	{
		public FloatStorageProperty(string key, float defaultValue)
			: base(key, defaultValue, RpgDataUtils.GetFloat, RpgDataUtils.SetFloat)
		{
		}
	}
}
