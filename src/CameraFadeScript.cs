using UnityEngine;

public class CameraFadeScript : MonoBehaviour {


	private float Lerp01Interval=0.033f;	//Set the initial amount of seconds between each check. 30 per second
											//	for the time being.

	private float Lerp01Increment=0.003f;	//Seeing as this value has to be rather accurate, we use floats for it and the check if it's finished every check.
											//	Starting value isn't critical

	private float LERP01Pos;
		
	// Use this for initialization
	void Start () {
		GetComponent<Renderer>().enabled=true;
		FadeInAllVideo(2.0f);
		}
		
		
		
	/// <summary>
	/// Fades to 60% black and holds there. Alpha is Lerp(1,0,LERP01Pos), so LERP01Pos 1 is fully
	/// clear and 0 is fully black.
	/// </summary>
	public void FadeOutVideoHalfWay(float Incoming){
		// Step per tick is 0.03584/Incoming. For 2 seconds that is 0.01792 every 0.033 s, about 56
		// ticks from 1 down to 0.
		Lerp01Increment=0.03584f/Incoming;	//We decrease the time in which this process takes
		CancelInvoke("FadeInLERP");							//	by increasing the Lerp by x amount per check.
		InvokeRepeating("FadeOutHWLERP",0.00001f,Lerp01Interval);	//Start the invoking of the fade function
		}

	/// <summary>
	/// Stops lowering LERP01Pos once it reaches 0.4, which leaves alpha at about 0.6.
	/// </summary>
	public void FadeOutHWLERP(){	//Control the Lerp of the Color from Alpha 0 to Alpha 0.6
		if(LERP01Pos > 0.4f)	{
			LERP01Pos-=Lerp01Increment;
			Color colour = GetComponent<Renderer>().material.color;
			colour.a=Mathf.Lerp(1.0f,0.0f,LERP01Pos);
			GetComponent<Renderer>().material.color = colour;
			}
		else if (LERP01Pos <= 0.0f){CancelInvoke("FadeOutLERP");}
		}
		
	
		
	/// <summary>
	/// Raises LERP01Pos towards 1, clearing the overlay. Start calls this, so a scene opens by
	/// fading in from black.
	/// </summary>
	public void FadeInAllVideo(float Incoming){	
		// Cancels the fade-outs so two repeating invokes don't pull LERP01Pos in opposite
		// directions.
		CancelInvoke("FadeOutHWLERP");
		CancelInvoke("FadeOutLERP");
		Lerp01Increment=0.03584f/Incoming;	
		InvokeRepeating("FadeInLERP",0.00001f,Lerp01Interval);	
		}
		
		
		
	/// <summary>
	/// LERP01Pos can end slightly above 1. Mathf.Lerp clamps t, so alpha still stops at 0.
	/// </summary>
	public void FadeInLERP(){	//Control the Lerp of the Color from Alpha 1 to Alpha 0
		if(LERP01Pos < 1.0f)	{
			LERP01Pos+=Lerp01Increment;
			Color colour = GetComponent<Renderer>().material.color;
			colour.a=Mathf.Lerp(1.0f,0.0f,LERP01Pos);
			GetComponent<Renderer>().material.color = colour;
			}
		else if (LERP01Pos >= 1.0f){CancelInvoke("FadeInLERP");}
		}
		
		
		
	/// <summary>
	/// Lowers LERP01Pos to 0, which gives a fully black overlay. The menu scripts wait 2 seconds
	/// for this before they change scene.
	/// </summary>
	public void FadeOutAllVideo(float Incoming){	
		Lerp01Increment=0.03584f/Incoming;	//We decrease the time in which this process takes
		CancelInvoke("FadeInLERP");							//	by increasing the Lerp by x amount per check.
		InvokeRepeating("FadeOutLERP",0.00001f,Lerp01Interval);	//Start the invoking of the fade function
		}

		
		
	public void FadeOutLERP(){	//Control the Lerp of the Color from Alpha 0 to Alpha 1
		if(LERP01Pos > 0f)	{
			LERP01Pos-=Lerp01Increment;
			Color colour = GetComponent<Renderer>().material.color;
			colour.a=Mathf.Lerp(1.0f,0.0f,LERP01Pos);
			GetComponent<Renderer>().material.color = colour;
			}
		else if (LERP01Pos <= 0){CancelInvoke("FadeOutLERP");}
		}
		}
