// A stand-in for hoMove, the outside waypoint walker on the jeep and the dinosaurs. It walks no path:
// Stop halts it, and PlayIdle plays its object's "idle" animation.
using UnityEngine;

public class hoMove : MonoBehaviour
{
	public bool stopped;

	public void Stop ()
	{
		stopped = true;
	}

	public void PlayIdle ()
	{
		GetComponent<Animation> ().Play ("idle");
	}
}
