using UnityEngine;

/// <summary>
/// Its score is static, so it outlives Engine.Load between levels.
/// </summary>
public class Uvcollision : MonoBehaviour {

	public static int Score = 0;					//The score shown on the level clear screen
}
