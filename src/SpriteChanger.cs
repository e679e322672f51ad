using UnityEngine;
using UnityEngine.UI;


[RequireComponent (typeof (Image))]
public class SpriteChanger : MonoBehaviour {

	private Image _img;
	public Sprite Active;
	public Sprite Pressed;

	private bool _active = true;

  private void OnEnable()
  {
    // After each re-enable, the image shows Active again and the next Press shows Pressed.
    _active = true;
    if (_img != null)
      _img.sprite = Active;
  }

	// Use this for initialization
	void Start () {
		_img = GetComponent<Image>();
	}

	public void Press()
	{
		// While _active, Press shows Pressed; each call alternates.
		_img.sprite = (_active ? Pressed : Active);
		_active = !_active;
	}

}
