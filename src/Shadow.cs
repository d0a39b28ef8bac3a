using UnityEngine;

public class Shadow : MonoBehaviour {

	public Transform _Target;
	private Transform mtTrans;
	private Vector3 mvInitScale = Vector3.zero;
	private Vector3 mvScale = Vector3.zero;

	// Use this for initialization
	void Awake () {
	
		mtTrans = transform;
		mvInitScale = mtTrans.localScale;
		mvScale = mtTrans.localScale;
	}
	// Update is called once per frame
	void Update () {
		// The shadow shrinks by 10% per unit of height, e.g. at y = 3 it is 0.7 of its size.
		mvScale = mvInitScale * (1 + (-_Target.position.y * 0.1f));
		mtTrans.localScale = mvScale;
	}
}
