using UnityEngine;

public class MainMenuni : MonoBehaviour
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
		anim.Play ("swing");
	}
}
