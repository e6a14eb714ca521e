using UnityEngine;

public class AnklysaurusRotation : MonoBehaviour
{
	private Animation anim;

	// Use this for initialization
	void Start ()
	{
		anim = GetComponent<Animation> ();
	}
	
	// Update is called once per frame
	void Update ()
	{
		anim.Play ("swing2");
	}
}
