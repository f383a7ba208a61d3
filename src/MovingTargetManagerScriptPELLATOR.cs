/*
 * Keeps up to three targets on the board while a game runs. NewGame or RestartMotionTargets
 * schedule TargetGenerator every 5 s after a 0.1 s delay. Each run that finds fewer than
 * MaximumNumberOfTargets spawns one target at WayPoint13 and counts it. The destroyed callbacks
 * add 500 points, play a sound and uncount the target. GameOver and ClearAllTargets stop the
 * schedule and unspawn every moving target through the central controller.
 */
using UnityEngine;

public class MovingTargetManagerScriptPELLATOR : MonoBehaviour
{
    /// <summary>
    /// Spawned minus destroyed. Only RestartMotionTargets resets it; ClearAllTargets and GameOver
    /// leave it unchanged.
    /// </summary>
    int NumberOfTargetsOnBoard;
    bool GameInProgress;
    int MaximumNumberOfTargets = 3;
    public CentralControllerScript CentralControllerScript;
    public ScoreBoardPELLATOR ScoreBoardPELLATOR;
    public SoundPlayerPELLATOR SoundPlayerPELLATOR;
    public MCPDDD MCPDDD;
    public TargetControlScript TargetControlScript;
    public Vector3 WayPoint01, WayPoint02, WayPoint03, WayPoint04, WayPoint05, WayPoint06, WayPoint07, WayPoint08,
    WayPoint09, WayPoint10, WayPoint11, WayPoint12, WayPoint13;

    void Start()
    {
        WayPoint01 = WayPointMasterScriptPELLATOR.WayPoint01Pos;
        WayPoint02 = WayPointMasterScriptPELLATOR.WayPoint02Pos;
        WayPoint03 = WayPointMasterScriptPELLATOR.WayPoint03Pos;
        WayPoint04 = WayPointMasterScriptPELLATOR.WayPoint04Pos;
        WayPoint05 = WayPointMasterScriptPELLATOR.WayPoint05Pos;
        WayPoint06 = WayPointMasterScriptPELLATOR.WayPoint06Pos;
        WayPoint07 = WayPointMasterScriptPELLATOR.WayPoint07Pos;
        WayPoint08 = WayPointMasterScriptPELLATOR.WayPoint08Pos;
        WayPoint09 = WayPointMasterScriptPELLATOR.WayPoint09Pos;
        WayPoint10 = WayPointMasterScriptPELLATOR.WayPoint10Pos;
        WayPoint11 = WayPointMasterScriptPELLATOR.WayPoint11Pos;
        WayPoint12 = WayPointMasterScriptPELLATOR.WayPoint12Pos;
        WayPoint13 = WayPointMasterScriptPELLATOR.WayPoint13Pos;
    }


    public void NewGame()
    {
        GameInProgress = true;
        // The counter is not reset here, and each call adds another repeating schedule;
        // CancelInvoke("TargetGenerator") later removes all of them.
        InvokeRepeating("TargetGenerator", 0.1f, 5);
    }

    public void ClearAllTargets()
    {
        CancelInvoke("TargetGenerator");
        CentralControllerScript.UnSpawnAllMovingTargets();
        GameInProgress = false;        
    }

    

    public void RestartMotionTargets()
    {
        GameInProgress = true;
        NumberOfTargetsOnBoard = 0;
        InvokeRepeating("TargetGenerator", 0.1f, 5);
        Debug.Log("Motion Targets have been restarted");        
    }
    public void GameOver()
    {
        CancelInvoke("TargetGenerator");
        CentralControllerScript.UnSpawnAllMovingTargets();
        GameInProgress = false;
    }

    public void MovingTargetHasBeenDestroyed()
    {
        ScoreBoardPELLATOR.AddToScore(500);
        SoundPlayerPELLATOR.HatHasBeenDestroyed();
        NumberOfTargetsOnBoard -= 1;
        // Only this path triggers ActivateBallCatch; the teleport-target path below does not.
        TargetControlScript.ActivateBallCatch();
    }

    public void TeleportTargetHasBeenDestroyed()
    {
        ScoreBoardPELLATOR.AddToScore(500);
        SoundPlayerPELLATOR.HatHasBeenDestroyed();
        NumberOfTargetsOnBoard -= 1;
    }
    public void TargetGenerator()
    {
        if (GameInProgress && NumberOfTargetsOnBoard < MaximumNumberOfTargets)
        {
            // Range(1, 5) returns 1 to 4, so about one spawn in four is a teleport target and
            // three in four are moving targets.
            switch (UnityEngine.Random.Range(1, 5))
            {
                case 1: CentralControllerScript.CreateTeleportTarget(WayPoint13, transform.rotation, 3); break;
                case 2: CentralControllerScript.CreateMovingTarget01(WayPoint13, transform.rotation, 3); break;
                case 3: CentralControllerScript.CreateMovingTarget01(WayPoint13, transform.rotation, 3); break;
                case 4: CentralControllerScript.CreateMovingTarget01(WayPoint13, transform.rotation, 3); break;
            }
            // Counted once per spawn whichever kind was created, which keeps the count matched by
            // the two destroyed callbacks.
            NumberOfTargetsOnBoard += 1;
            SoundPlayerPELLATOR.HatHasBeenCreated();
        }
    }
}
