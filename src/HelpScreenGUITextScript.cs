/*
 * Puts fixed help text into the attached LegacyGUIText at start. The \n sequences break it into
 * four lines.
 */
using UnityEngine;

public class HelpScreenGUITextScript : MonoBehaviour {
	
	void Start () {
		GetComponent<LegacyGUIText>().text="The Z and X keys control the left and right flippers.\nHold the space bar down to extend the plunger and release it to shoot the ball.\nKnocking down targets and going through unlit lanes bring bonuses,\nand remember- Woken up bunnies sometimes give gifts...";
		}
	}
