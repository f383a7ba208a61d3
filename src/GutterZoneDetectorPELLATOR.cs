using UnityEngine;

public class GutterZoneDetectorPELLATOR : MonoBehaviour
{
    public GameObject MCP;  // reference to MCPScript object
    public MCPDDD MCPDDD;  // reference to MCPScript
    public GameObject MainCamera;  // reference to MainCamera object
    public LightShowPELLATOR LightShowPELLATOR;  // reference to LightShowPELLATOR

    private void Awake()
    {   // find the light show and MCP scripts
        MainCamera = GameObject.Find("Main Camera");
        LightShowPELLATOR = MainCamera.GetComponent<LightShowPELLATOR>();

        MCP = GameObject.Find("MCP");
        MCPDDD = MCP.GetComponent<MCPDDD>();
    }

    // Triggered when the pinball goes down the gutter
    private void OnTriggerEnter(Collider c)
    {
        if (c.gameObject.tag == "PinBall")
        {
            // RequireReceiver logs an error if nothing on the ball handles "Deactivate".
            c.BroadcastMessage("Deactivate", SendMessageOptions.RequireReceiver);
            MCPDDD.BallIsLost();
        }
        // The flash runs for any object entering the gutter, not only the ball.
        LightShowPELLATOR.CrazedFlash();
    }
}
