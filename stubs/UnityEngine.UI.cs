// Stand-in for Unity's UI Image: only the sprite it shows. Not Unity's own code.
namespace UnityEngine.UI
{
	public class Image : MonoBehaviour
	{
		public Sprite sprite;
	}
}
