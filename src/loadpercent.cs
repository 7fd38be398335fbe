/*
 * Shows a slider's value as percentage text on demand.
 */
using UnityEngine;
using UnityEngine.UI;

public class loadpercent : MonoBehaviour
{

	public Text number;
	public Slider number_slider;


	public void ADD()
	{

		// The value is not scaled, so 42 shows as "42%".
		number.text = number_slider.value.ToString() + "%";
	}

}
