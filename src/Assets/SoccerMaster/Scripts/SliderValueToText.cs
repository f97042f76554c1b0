/*
 * Copies a slider's value into the Text component on the same object, at start and on each
 * ShowSliderValue call.
 */
using UnityEngine;
using UnityEngine.UI;


public class SliderValueToText : MonoBehaviour {

    public Slider sliderUI;
    private Text textSliderValue;

	// Use this for initialization
	void Start ()
    {
        textSliderValue = GetComponent<Text>();
        ShowSliderValue();
	}
  
    public void ShowSliderValue()
    {
        // Concatenating with an empty string turns the float value into text.
        string sliderMessage = string.Empty + sliderUI.value;
        textSliderValue.text = sliderMessage;
    }

}
