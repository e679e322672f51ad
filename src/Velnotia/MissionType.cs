/*
 * Lists the missions whose progress RpgData announces by mission type.
 */
namespace Velnotia
{
	public enum MissionType
	{
		OPEN_LAGUNA,
		OPEN_SKELETON,
		SECOND_FLOOR,
		OPEN_ROCK,
		KILLED_FIRST,
		KILLED_20,
		RISE_CUB,
		RELEASE_CUB,
		TUTORIAL,
		FIND_MATE
	}
}
