using UnityEngine;

namespace Velnotia
{
	/// <summary>
	/// The asset that names an enemy. Its object name keys the enemy's kill counter.
	/// </summary>
	public class ItemName : ScriptableObject
	{
	}
}
