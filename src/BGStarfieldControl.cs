/*
 * Fades this renderer's material colour toward a target colour in small timed steps, and swaps the
 * shared material's texture for a white mode. Each Fade or Show method records the current colour
 * as the start and restarts the repeating ChangeColor call. ShowNextColor steps through a
 * four-colour cycle unless white mode is on.
 */
using UnityEngine;

public class BGStarfieldControl : MonoBehaviour {
	
	public float TimeInterval=0.1f;
	public float LerpIncrement=0.1f;
	
	private Color LerpedColor=Color.white;
	private Color CurrentColor=Color.white;
	private Color DestinationColor=Color.red;
	
	/// <summary>
	/// Starts at 1, so the first ShowNextColor picks yellow. The cycle then runs black, white, blue
	/// and back to yellow.
	/// </summary>
	private int ColorSelector=1;
	private float Pos=0;
	
	
	private bool WhiteModeActive=false;
	
	public Texture2D texture1;
	public Texture2D texture2;
	
	void Awake () {
		
		DisplayTextureOne();
	}
	
	public void EnterWhiteMode(){
		WhiteModeActive=true;
		// Reading the live colour first lets the fade to white start from whatever tint is on
		// screen.
		CurrentColor=GetComponent<Renderer>().material.GetColor("_Color");
		DisplayTextureTwo();
		ShowNormal();
		}
	
	public void ExitWhiteMode(){
		WhiteModeActive=false;
		DisplayTextureOne();
		CurrentColor=GetComponent<Renderer>().material.GetColor("_Color");
		ShowNextColor();
		}

	
	
	public void ShowNextColor(){
		if(!WhiteModeActive){
			if(ColorSelector<4){
				ColorSelector++;
				}
			
			else if (ColorSelector==4){
				ColorSelector=1;
			}
				switch(ColorSelector){
				case 1:
					FadeToBlue();
					break;
				
				case 2:
					FadeToYellow();
					break;
					
				case 3:
					FadeToBlack();
					break;
					
				case 4:
					ShowNormal();
					break;
				
				}
			}
		}
		
		public void FadeToBlue(){
			CurrentColor=GetComponent<Renderer>().material.GetColor("_Color");
			DestinationColor=Color.blue;
			// Cancelling before restarting keeps one repeating ChangeColor per object. Resetting
			// Pos makes each fade run its full length.
			CancelInvoke("ChangeColor");
			Pos=0;
			InvokeRepeating("ChangeColor",0.00001f,TimeInterval);
			}
			
		public void FadeToYellow(){
			CurrentColor=GetComponent<Renderer>().material.GetColor("_Color");
			DestinationColor=Color.yellow;
			CancelInvoke("ChangeColor");
			Pos=0;
			InvokeRepeating("ChangeColor",0.00001f,TimeInterval);
			}
		
		public void FadeToBlack(){
			CurrentColor=GetComponent<Renderer>().material.GetColor("_Color");
			DestinationColor=Color.black;
			CancelInvoke("ChangeColor");
			Pos=0;
			InvokeRepeating("ChangeColor",0.00001f,TimeInterval);
			}
			
		public void ShowNormal(){
			CurrentColor=GetComponent<Renderer>().material.GetColor("_Color");
			DestinationColor=Color.white;
			CancelInvoke("ChangeColor");
			Pos=0;
			InvokeRepeating("ChangeColor",0.00001f,TimeInterval);
			}
		
	public void ChangeColor(){		
		// At the defaults, Pos rises by 0.1 every 0.1 seconds, so a fade takes about ten calls,
		// roughly one second. The call after Pos passes 1 stops the repetition.
		if(Pos<=1){
			Pos+=LerpIncrement;
			LerpedColor=Color.Lerp(CurrentColor,DestinationColor, Pos);
			transform.GetComponent<Renderer>().material.SetColor("_Color",LerpedColor);
			
			}
		else if(Pos>1){
			CancelInvoke("ChangeColor");
			}
		}
		
		public void DisplayTextureOne(){
			// sharedMaterial changes the material asset itself, so every renderer using it shows
			// the new texture. The colour methods use material, which is this renderer's own
			// instance.
			GetComponent<Renderer>().sharedMaterial.mainTexture = texture1;
			}
		
		public void DisplayTextureTwo(){
			GetComponent<Renderer>().sharedMaterial.mainTexture = texture2;
			}
		
	}
