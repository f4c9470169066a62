using UnityEngine;

/// <summary>
/// The checkpoint flags: spawn0 sets first, spawn2 and spawnChanger second, spawn3 third and spawn4 forth.
/// </summary>
public class death : MonoBehaviour {

	public static bool first=false;
	public static bool second=false;
	public static bool third=false;
	public static bool forth=false;
}
