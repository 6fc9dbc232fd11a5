using UnityEngine;

public class ObjectCount : MonoBehaviour {

	public static int Objectslength;				//The number of load objects still active in the level

	// Update is called once per frame
	void Update () {
		Objectslength = GameObject.FindGameObjectsWithTag ("loadObj").Length;
	}
}
