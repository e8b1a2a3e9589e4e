using UnityEngine;
using UnityEngine.UI;



public class Anim : MonoBehaviour {

	public Animator anim;
	public Transform player;


	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

		// Runs on every frame F is held, not once per press.
		if(Input.GetKey (KeyCode.F))
		{

			this.transform.parent = player;

			anim.SetBool("Cam", true);

		}
	}
}
