/*
 * When any collider enters this trigger, it calls MoveDown on the ChuteBlock and then BallIsInPlay
 * on MCPDDD, both looked up once by GameObject name in Awake.
 */
using UnityEngine;

public class ChuteDetectorPELLATOR : MonoBehaviour
{
    public GameObject ChuteBlock;
    public ChuteBlockPELLATOR ChuteBlockPELLATOR;

    public GameObject MCP;
    public MCPDDD MCPDDD;

    void Awake()
    {
        ChuteBlock = GameObject.Find("ChuteBlock");
        ChuteBlockPELLATOR = ChuteBlock.GetComponent<ChuteBlockPELLATOR>();

        MCP = GameObject.Find("MCP");
        MCPDDD = MCP.GetComponent<MCPDDD>();
    }

    void OnTriggerEnter(Collider other)
    {
        ChuteBlockPELLATOR.MoveDown();
        MCPDDD.BallIsInPlay();
    }
}
