using UnityEngine;

/// <summary>
/// Its flag is static, so Engine.Load, which clears objects, keeps it.
/// </summary>
public class ObjectFall : MonoBehaviour {

	public static bool isFallen = false;			//Whether an object has fallen; the game over screen resets it
}
