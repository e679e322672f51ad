namespace Velnotia
{
	/// <summary>
	/// Each member's name keys its saved unlock, so renaming one orphans that unlock.
	/// </summary>
	public enum HomeItemType
	{
		ISLAND_DECOR_LAGUNA,
		ISLAND_DECOR_SKELETON,
		ISLAND_BRIDGE_SECOND_FLOOR,
		ISLAND_ROCK_ISLAND,
		ISLAND_FISH_NET
	}
}
