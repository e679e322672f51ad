using System;

namespace Assets.Scripts.Storage.Properties
{
	/// <summary>
	/// One saved entry, read and written under its key through the given accessors.
	/// </summary>
	public class StorageProperty<T>
	{
		private readonly string _key;
		private readonly T _defaultValue;
		private readonly Func<string, T, T> _get;
		private readonly Action<string, T> _set;

		protected StorageProperty(string key, T defaultValue, Func<string, T, T> get, Action<string, T> set)
		{
			_key = key;
			_defaultValue = defaultValue;
			_get = get;
			_set = set;
		}

		public T Value
		{
			get { return _get(_key, _defaultValue); }
			set { _set(_key, value); }
		}
	}
}
