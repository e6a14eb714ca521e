/*
 * Chases target with a NavMeshAgent once Alert.region1 is set. Within 7 units it stops the agent,
 * disables and stops the target's hoMove, pauses the target's audio, plays the bite animation once
 * and shows the blood panel.
 */
using UnityEngine;

public class Simple : MonoBehaviour {
	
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
		if(attackNow == false) {		

		if(Alert.region1)
			{
			distance = Vector3.Distance (target.transform.position, transform.position);
			// Exactly 7 counts as close.
			if(distance > 7f)
				{
					agent.SetDestination(target.position);
				}
				else
				{
					gameObject.GetComponent<NavMeshAgent>().Stop();
					target.GetComponent<hoMove>().enabled = false;
					target.GetComponent<hoMove>().Stop();
					target.GetComponent<AudioSource>().Pause ();
					// Because bite is static, only the first Simple instance to reach the target
					// plays the animation.
					if(bite == true)
					{
						gameObject.GetComponent<Animation>().Play("bite",PlayMode.StopSameLayer);
					}
					bite = false;
					bloodPanel.SetActive(true);	
					print ("attacking" + attackNow);
				}
			}
		}
	}
}
