namespace Velnotia
{
	public class QualityController
	{
		/// <summary>
		/// Saved as its int value; a fresh install reads 0, the lowest.
		/// </summary>
		public enum LevelOfQuality
		{
			LOW,
			MEDIUM,
			HIGH
		}
	}
}
