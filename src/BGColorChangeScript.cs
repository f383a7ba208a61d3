/*
 * Fades this object's material colour between white and blue every three seconds, and swaps its
 * main texture when white mode starts or ends. A repeating CallShowNextColor drives ShowNextColor,
 * which picks a fade method. Each fade method records the colour now shown, cancels any running
 * ChangeColor and restarts it, so only one fade runs at a time. White mode blocks the cycle and
 * holds the fade to white until ExitWhiteMode resumes the cycle.
 */
using UnityEngine;

public class BGColorChangeScript : MonoBehaviour
{

    private Color LerpedColor = Color.white;
    private Color CurrentColor = Color.white;
    private Color DestinationColor = Color.red;
    /// <summary>
    /// Starts at 1, so the first cycle step moves it to 2 and fades to blue.
    /// </summary>
    private int ColorSelector = 1;
    private float Pos;
    private float TimeInterval = .1f;
    /// <summary>
    /// Added to Pos on each 0.1 s ChangeColor call, so a full fade takes about 50 calls, roughly 5
    /// s. The 3 s cycle therefore usually restarts the fade from the colour reached near Pos 0.6.
    /// </summary>
    private float LerpIncrement = .02f;

    private bool WhiteModeActive;


    //Now, I'll call in two different textures for the BG. When white mode is on, we display the special light color...

    public Texture2D texture1;
    public Texture2D texture2;


    void Awake()
    {
        DisplayTextureOne();

        InvokeRepeating("CallShowNextColor", .00001f, 3f);
    }


    public void CallShowNextColor()
    {
        // White mode holds its colour until ExitWhiteMode.
        if (WhiteModeActive)
        {
            return;
        }
        ShowNextColor();
    }


    //One we get word that the score is high, we'll call this.
    //Here, we'll display another texture too.
    public void EnterWhiteMode()
    {
        WhiteModeActive = true;

        CurrentColor = GetComponent<Renderer>().material.GetColor("_Color");

        DisplayTextureTwo();

        ShowNormal();
    }

    public void ExitWhiteMode()
    {
        WhiteModeActive = false;
        DisplayTextureOne();

        CurrentColor = GetComponent<Renderer>().material.GetColor("_Color");

        // Advances the cycle at once instead of waiting for the next three-second tick.
        ShowNextColor();
        
    }



    //Rotate the current color...
    public void ShowNextColor()
    {

        //Don't increment more then four times. Then, go back to one.
        if (ColorSelector < 4)
        {
            ColorSelector++;
        }
        else if (ColorSelector == 4)
        {
            ColorSelector = 1;
        }



        // Cases 1 and 3 fade to white and cases 2 and 4 fade to blue, so the colour alternates.
        switch (ColorSelector)
        {
            case 1:
                ShowNormal();
                break;
            case 2:
                FadeToBlue();
                break;
            case 3:
                ShowNormal();
                break;
            case 4:
                FadeToBlue();
                break;
        }
    }



    public void FadeToBlue()
    {
        CurrentColor = GetComponent<Renderer>().material.GetColor("_Color");

        DestinationColor = Color.blue;

        CancelInvoke("ChangeColor");

        Pos = 0f;
        InvokeRepeating("ChangeColor", .00001f, TimeInterval);
    }


    public void FadeToYellow()
    {
        CurrentColor = GetComponent<Renderer>().material.GetColor("_Color");

        DestinationColor = Color.yellow;

        CancelInvoke("ChangeColor");

        Pos = 0f;
        InvokeRepeating("ChangeColor", .00001f, TimeInterval);
    }


    public void FadeToBlack()
    {
        CurrentColor = GetComponent<Renderer>().material.GetColor("_Color");

        DestinationColor = Color.black;

        CancelInvoke("ChangeColor");

        Pos = 0f;
        InvokeRepeating("ChangeColor", .00001f, TimeInterval);
    }


    public void ShowNormal()
    {
        CurrentColor = GetComponent<Renderer>().material.GetColor("_Color");

        DestinationColor = Color.white;

        CancelInvoke("ChangeColor");

        Pos = 0f;
        InvokeRepeating("ChangeColor", .00001f, TimeInterval);
    }



    public void ChangeColor()
    {
        // Lerp clamps its factor, so the step that passes 1 still lands exactly on
        // DestinationColor, and the next call stops the repeat.
        if (Pos <= 1)
        {
            Pos += LerpIncrement;

            LerpedColor = Color.Lerp(CurrentColor, DestinationColor, Pos);

            transform.GetComponent<Renderer>().material.SetColor("_Color", LerpedColor);
        }
        else if (Pos > 1)
        {
            CancelInvoke("ChangeColor");
        }
    }


    public void DisplayTextureOne()
    {
        // The texture goes on sharedMaterial, which every renderer using that material sees, while
        // colours go through the renderer's own material instance.
        GetComponent<Renderer>().sharedMaterial.mainTexture = texture1;

    }

    public void DisplayTextureTwo()
    {
        GetComponent<Renderer>().sharedMaterial.mainTexture = texture2;

    }




}
