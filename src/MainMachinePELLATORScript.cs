/*
 * Recolors and retextures this renderer for the board modes: leaving either mode and entering dark
 * mode start a timed color fade toward white or blue, while the texture switches between texture1
 * and texture2.
 */
using UnityEngine;

public class MainMachinePELLATORScript : MonoBehaviour 
{
	Color LerpedColor = Color.white;
	Color CurrentColor = Color.white;
	Color DestinationColor = Color.red;
	Color DarkModeColor = Color.blue;
	Color NormalColor = Color.white;

	public float	TimeInterval = 0.100f;
	public float	LerpIncrement = 0.10f;
	
	float Pos;
	
	public Texture2D texture1;	
	public Texture2D texture2;
		
	void Awake ()
	{
		DisplayTextureOne();
	}
		
	public void EnterWhiteMode ()
	{
		CurrentColor = GetComponent<Renderer>().material.GetColor("_Color");		
		
		DisplayTextureTwo();
	}
	
		
	public void ExitWhiteMode ()
	{
		DisplayTextureOne();
		
		CurrentColor = GetComponent<Renderer>().material.GetColor("_Color");		
		DestinationColor = NormalColor;
		
		// Stops any running fade so two ChangeColor loops never advance Pos at once.
		CancelInvoke("ChangeColor");
		
		Pos = 0.0f;
		InvokeRepeating("ChangeColor", 0.000010f, TimeInterval);
	}
	
	public void EnterDarkMode ()
	{
		CurrentColor = GetComponent<Renderer>().material.GetColor("_Color");		
		DestinationColor = DarkModeColor;

		CancelInvoke("ChangeColor");
		
		Pos = 0.0f;
		InvokeRepeating("ChangeColor", 0.000010f, TimeInterval);
	}
	
	public void ExitDarkMode ()
	{
		DisplayTextureOne();
		
		CurrentColor = GetComponent<Renderer>().material.GetColor("_Color");				
		DestinationColor = NormalColor;

		CancelInvoke("ChangeColor");
		
		Pos = 0.0f;
		InvokeRepeating("ChangeColor", 0.000010f, TimeInterval);
	}
	
	public void ChangeColor ()
	{
		// With the defaults 0.1 and 0.1 s, Pos reaches about 1 after ten calls, about one second.
		// Color.Lerp clamps t to 1, so an overshoot still lands on DestinationColor, and the next
		// call stops the repeat.
		if (Pos <= 1.0f)
		{
			Pos += LerpIncrement;
			
			LerpedColor = Color.Lerp (CurrentColor, DestinationColor, Pos);
			transform.GetComponent<Renderer>().material.SetColor("_Color", LerpedColor);
		}
		else
		if (Pos > 1.0f)
		{
			CancelInvoke("ChangeColor");
		}		
	}
		
	public void DisplayTextureOne ()
	{		
		// sharedMaterial changes the texture for every renderer that uses this material; the color
		// is set through the per-renderer material instead.
		GetComponent<Renderer>().sharedMaterial.mainTexture = texture1;
	}
	
	public void DisplayTextureTwo ()
	{		
		GetComponent<Renderer>().sharedMaterial.mainTexture = texture2;
	}
}
