/*
 * Blinks "Tap Screen To Play Again" on and off every half second once the object is enabled.
 */
using UnityEngine;

public class TapToPlayAgainPELLATOR : MonoBehaviour {
	/// <summary>
	/// Starting at 2 makes the first tick blank the text.
	/// </summary>
	private int FlashStatus = 2;

	void OnEnable () {
		InvokeRepeating("FlashDisplay", 0f, .5f);
	}

	public void FlashDisplay(){
			switch(FlashStatus){
			case 1:
				gameObject.GetComponent<LegacyGUIText>().text = "Tap Screen To Play Again";
				FlashStatus = 2;
				break;
			case 2:
				gameObject.GetComponent<LegacyGUIText>().text = "";
				FlashStatus = 1;
				break;
			}
		}

	public void Deactivate(){
		this.gameObject.SetActive(false);
	}

} // End Script
