/*
 * Checks that each Press swaps the Image between the pressed and active sprites, and that OnEnable
 * resets the cycle.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class SpriteChangerTests
{
	[Fact]
	public void EachPressSwapsTheImageAndEnablingStartsFromPressed()
	{
		var button = new GameObject("Button");
		SpriteChanger changer = button.AddComponent<SpriteChanger>();
		changer.Active = new Sprite { name = "active" };
		changer.Pressed = new Sprite { name = "pressed" };
		button.SendMessage("OnEnable");
		button.SendMessage("Start");
		Image image = button.GetComponent<Image>();

		changer.Press();
		Assert.Same(changer.Pressed, image.sprite);
		changer.Press();
		Assert.Same(changer.Active, image.sprite);
		changer.Press();
		// Three presses left the pressed sprite showing, yet after OnEnable the next press shows
		// pressed again rather than active.
		button.SendMessage("OnEnable");
		changer.Press();
		Assert.Same(changer.Pressed, image.sprite);
	}
}
