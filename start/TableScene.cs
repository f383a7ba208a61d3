using UnityEngine;

/// <summary>
/// Builds the table scene in code.
/// </summary>
public static class TableScene {

	public static void Build () {
		GameStart.MainCamera(new Vector3(0, 0, -10));
	}
}
