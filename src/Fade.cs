/*
 * Starts a 0.4 s colour change of this object toward a zero vector, then destroys the object after
 * 0.5 s.
 */
using UnityEngine;

public class Fade : MonoBehaviour {
	// Use this for initialization
	void Start () {

		ActionChangeColorTo cActTrans = ActionChangeColorTo.create (gameObject, gameObject, Vector4.zero, 0.4f);
		cActTrans.startAction ();

		Destroy (gameObject, 0.5f);
	}
}
