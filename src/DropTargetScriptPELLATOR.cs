/*
 * A drop target that drops 10 units when a ball collides with it and reports the hit to
 * TargetControlScript. It can be restored to its Awake height or alternate between two textures.
 */
using UnityEngine;

public class DropTargetScriptPELLATOR : MonoBehaviour
{
    public int TargetNumber = 1;

    float StartingYPosition;

    public CentralControllerScript CentralControllerScript;
    public TargetControlScript TargetControlScript;

    public Texture2D texture1;
    public Texture2D texture2;
    /// <summary>
    /// Starts at 2, so the first NextTexture call shows texture1, and later calls alternate.
    /// </summary>
    int TextureSwapNumber = 2;

    public void NextTexture()
    {
        switch (TextureSwapNumber)
        {
            case 1:

                DisplayTextureTwo();
                TextureSwapNumber = 2;
                break;

            case 2:

                DisplayTextureOne();
                TextureSwapNumber = 1;
                break;
         }
    }

    public void DisplayTextureOne()
    {
        // sharedMaterial changes the material asset itself, so every renderer using it shows the
        // new texture.
        GetComponent<Renderer>().sharedMaterial.mainTexture = texture1;
    }

    public void DisplayTextureTwo()
    {
        GetComponent<Renderer>().sharedMaterial.mainTexture = texture2;
    }

    void Awake()
    {
        // Rest height that ResetPosition restores. Only Y is saved.
        StartingYPosition = transform.position.y;
    }

    void OnCollisionEnter(Collision collision)
    {

        if (collision.gameObject.tag == "PinBall")
        {
            SpawnSmoke();
            TargetControlScript.DropTargetIsHit();
            FallDownOnHit();
        }
    }


    public void FallDownOnHit()
    {
        Vector3 tempY = transform.position;

        // Drops the target straight down by 10. Repeated hits keep lowering it until ResetPosition
        // runs.
        tempY.y = transform.position.y - 10;
        transform.position = tempY;
    }

    public void ResetPosition()
    {
        Vector3 tempY = transform.position;

        tempY.y = StartingYPosition;
        transform.position = tempY;
    }

    public void SpawnSmoke()
    {
        CentralControllerScript.CreateMultiEffect(transform.position, Quaternion.identity, 2);
    }
}
