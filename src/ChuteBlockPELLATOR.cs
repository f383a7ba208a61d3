/*
 * Shifts this object 0.152 units along world y between two positions. GateStatus records which
 * position it holds, so a repeated call in the same direction does nothing.
 */
using UnityEngine;

public class ChuteBlockPELLATOR : MonoBehaviour
{
    private float GateStatus;

    public void MoveUp()
    {
        if (GateStatus == 0f)
        {
            Vector3 TempPos = transform.position;
            TempPos.y = transform.position.y - .152f;
            transform.position = TempPos;
            GateStatus = 1f;
        }
    }

    public void MoveDown()
    {
        if (GateStatus == 1f)
        {
            Vector3 TempPos = transform.position;
            TempPos.y = transform.position.y + .152f;
            transform.position = TempPos;
            GateStatus = 0f;
        }
    }
}
