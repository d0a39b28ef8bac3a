using UnityEngine;

public class Blast : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// Random.Range with ints excludes the max, so x spans -15..15, y 6..8 and z -10..-7.
		rigidbody.velocity = new Vector3(Random.Range(-15,16),Random.Range(6,9),Random.Range(-10,-6));
	}
}
