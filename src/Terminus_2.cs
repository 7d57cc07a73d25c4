using UnityEngine;

/// <summary>
/// Set by Coal_Click once coal is unloaded at the terminus.
/// </summary>
public class Terminus_2 : MonoBehaviour {
	public static bool b_coal;
}
