/*
 * Each frame eases this object's rotation toward a target picked from one of two arrays, indexed
 * by the stored "objectives" count.
 */
using UnityEngine;

public class ArrowDirection : MonoBehaviour {

	public Transform[] target;
	public float rotationSpeed;
	public Transform[] target2;
	/// <summary>
	/// Static, so one flag switches every arrow between the target and target2 lists.
	/// </summary>
	public static bool nextdirection;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if (!nextdirection){
			transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.LookRotation(target[PlayerPrefs.GetInt("objectives")].position-transform.position), rotationSpeed* Time.deltaTime);
		}
		else{
			transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.LookRotation(target2[PlayerPrefs.GetInt("objectives")].position-transform.position), rotationSpeed* Time.deltaTime);
		}

		
	}
}
