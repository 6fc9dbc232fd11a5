using UnityEngine;

/// <summary>
/// Its flag is static, so it outlives Engine.Load between levels.
/// </summary>
public class objectFallenScript : MonoBehaviour {

	public static bool isObjFallen = false;			//Whether the truck's object has fallen; read once at level start
}
