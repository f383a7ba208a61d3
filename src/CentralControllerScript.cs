/*
 * Central spawner that keeps four object pools (two effect types and two target types) and hands
 * out or takes back their objects on request. CreateObjectReserves builds and pre-fills every
 * pool, so it has to run before any Create, Unspawn or end-of-mode call; until then those fields
 * are null and the calls throw. Each pool gets InitializeGameObject as a callback, which pushes
 * this controller and the current MCP object into the pooled instance. That lets instances call
 * back to return themselves.
 */
using UnityEngine;

public class CentralControllerScript : MonoBehaviour
{
    public int NumberOfMultiEffectPreInstantiate = 5;
    public int NumberOfMultiEffectLargePreInstantiate = 5;
    public int NumberOfMovingTarget01PreInstantiate = 5;
    public int NumberOfTeleportTargetPreInstantiate = 5;
    public GameObject MultiEffectPrefab;
    public GameObject MultiEffectLargePrefab;
    public GameObject MovingTarget01Prefab;
    public GameObject TeleportTargetPrefab;
    GameObjectPool MultiEffectPool;
    GameObjectPool MultiEffectLargePool;
    GameObjectPool MovingTarget01Pool;
    GameObjectPool TeleportTargetPool;
    public GameObject MCP;

    /// <summary>
    /// Each pool receives its prefab, twice the matching pre-instantiate count, the shared
    /// initializer and false, and is then pre-filled with the count itself. With the default of 5,
    /// that is 10 and 5.
    /// </summary>
    public void CreateObjectReserves()
    {
        MultiEffectPool = new GameObjectPool(MultiEffectPrefab, NumberOfMultiEffectPreInstantiate * 2, InitializeGameObject, false);
        MultiEffectPool.PrePopulate(NumberOfMultiEffectPreInstantiate);

        MultiEffectLargePool = new GameObjectPool(MultiEffectLargePrefab, NumberOfMultiEffectLargePreInstantiate * 2, InitializeGameObject, false);
        MultiEffectLargePool.PrePopulate(NumberOfMultiEffectLargePreInstantiate);

        MovingTarget01Pool = new GameObjectPool(MovingTarget01Prefab, NumberOfMovingTarget01PreInstantiate * 2, InitializeGameObject, false);
        MovingTarget01Pool.PrePopulate(NumberOfMovingTarget01PreInstantiate);

        TeleportTargetPool = new GameObjectPool(TeleportTargetPrefab, NumberOfTeleportTargetPreInstantiate * 2, InitializeGameObject, false);
        TeleportTargetPool.PrePopulate(NumberOfTeleportTargetPreInstantiate);
    }

    /// <summary>
    /// Uses SendMessage so one method serves every prefab type; DontRequireReceiver means a prefab
    /// lacking either handler is skipped without an error. The MCP value sent is whatever the field
    /// holds when the pool invokes this, so SetMCPConnection should come first.
    /// </summary>
    public void InitializeGameObject(GameObject target)
    {
        //there are multiple prefabs with the same script - this allows us to handle them as one. Each prefab knows what it is. 
        target.SendMessage("SetCentralController", this, SendMessageOptions.DontRequireReceiver);
        target.SendMessage("SetMCPConnection", MCP, SendMessageOptions.DontRequireReceiver);
    }

    public void SetMCPConnection(GameObject MCP)
    {
        this.MCP = MCP;
    }

    /// <summary>
    /// Position, rotation and Identity are passed straight to the pool; this class does not
    /// interpret Identity.
    /// </summary>
    public void CreateMultiEffect(Vector3 IncomingPosition, Quaternion IncomingRotation, int Identity)
    {
        MultiEffectPool.Spawn(IncomingPosition, IncomingRotation, Identity);
    }
    public void CreateMultiEffectLarge(Vector3 Incoming, Quaternion IncomingRotation, int Identity)
    {
        MultiEffectLargePool.Spawn(Incoming, IncomingRotation, Identity);
    }

    public void CreateMovingTarget01(Vector3 Incoming, Quaternion IncomingRotation, int Identity)
    {
        MovingTarget01Pool.Spawn(Incoming, IncomingRotation, Identity);
    }

    public void CreateTeleportTarget(Vector3 Incoming, Quaternion IncomingRotation, int Identity)
    {
        TeleportTargetPool.Spawn(Incoming, IncomingRotation, Identity);
    }

    /// <summary>
    /// Only the standard multi-effect pool is told the mode ended; the large effects and targets
    /// are not.
    /// </summary>
    public void CallEndOfModeForMultiEffects()
    {
        MultiEffectPool.TellAllInPoolModeIsOver();
    }

    public void UnSpawnAll()
    {
        MultiEffectPool.UnspawnAll();
        MultiEffectLargePool.UnspawnAll();
        MovingTarget01Pool.UnspawnAll();
        TeleportTargetPool.UnspawnAll();
    }

    public void UnspawnMultiEffect(GameObject MultiEffectInstance)
    {
        MultiEffectPool.Unspawn(MultiEffectInstance);
    }

    public void UnspawnMultiEffectLarge(GameObject MultiEffectLargeInstance)
    {
        MultiEffectLargePool.Unspawn(MultiEffectLargeInstance);
    }

    public void UnspawnMovingTarget01(GameObject MovingTarget01Instance)
    {
        MovingTarget01Pool.Unspawn(MovingTarget01Instance);
    }

    public void UnspawnTeleportTarget(GameObject TeleportTargetInstance)
    {
        TeleportTargetPool.Unspawn(TeleportTargetInstance);
    }

    /// <summary>
    /// Clears both target pools but leaves both effect pools as they are, unlike UnSpawnAll.
    /// </summary>
    public void UnSpawnAllMovingTargets()
    {
        MovingTarget01Pool.UnspawnAll();
        TeleportTargetPool.UnspawnAll();
    }
}
