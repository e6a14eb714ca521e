/*
 * Same chase-and-bite behaviour as Simple2, gated on Alert.region3 instead.
 */
using UnityEngine;

public class Simple3 : MonoBehaviour {

	public Transform target;
	private NavMeshAgent agent;
	public GameObject attackAudio;
	public static bool attackNow;
	public float distance;
	public static bool bite;
	public GameObject bloodPanel;
	// Use this for initialization
	void Start () {
		bite = true;
		distance = 0;
		attackNow = false;
		agent = GetComponent<NavMeshAgent> ();
	}
	
	// Update is called once per frame
	void Update ()
	{
		if(attackNow == false){
			if(Alert.region3)
			{
				distance = Vector3.Distance (target.transform.position, transform.position);
				// A distance of exactly 7 stops the chase.
				if(distance > 7f)
				{
					agent.SetDestination(target.position);
				}
				else
				{
					gameObject.GetComponent<NavMeshAgent>().Stop();
					target.GetComponent<hoMove>().enabled = false;
					target.GetComponent<hoMove>().Stop();
					// bite is static and shared by every Simple3 instance, so the animation plays
					// only once.
					if(bite == true)
					{
						gameObject.GetComponent<Animation>().Play("bite",PlayMode.StopSameLayer);
					}
					bloodPanel.SetActive(true);
					bite = false;
					print ("attacking" + attackNow);
				}
			}
		}
	}
}
