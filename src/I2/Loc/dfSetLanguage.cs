/*
 * Sets the localization manager's current language to Language when OnClick runs, but only if the
 * manager has it.
 */
using UnityEngine;

namespace I2.Loc
{
	public class dfSetLanguage : MonoBehaviour
	{
		public string Language;

		void OnClick ()
		{
			Debug.Log ("*****");
			if (LocalizationManager.HasLanguage (Language, true, true)) {
				Debug.Log ("*Language :* " + Language);
				LocalizationManager.CurrentLanguage = Language;
			}
		}
	}
}
