using UnityEngine;

/// <summary>
/// The fire's health; the water particles that hit the fire wear it down.
/// </summary>
public class FireScript : MonoBehaviour {

	public static bool paused = false;				//True while a menu shows, so the water does no harm then
	public static float fireHealth = 2000;			//The health of the fire, full at 2000

	// Use this for initialization
	void Start () {
		fireHealth = 2000;							//The fire is at full health when its level starts
		paused = false;
	}

	void OnParticleCollision(GameObject other) {
		if (!paused)
			fireHealth -= 1;						//Each water particle that hits the fire lowers its health by one
	}
}
