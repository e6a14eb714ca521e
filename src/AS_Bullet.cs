using UnityEngine;

public class AS_Bullet : MonoBehaviour {

	public static bool alert;
	public static bool death;
	public static int counterHead;
	public static int countKilledDino;

	// The shot alerts the herd; a dinosaur, an object with a hoMove, is killed and removed.
	void OnCollisionEnter (Collision col)
	{
		alert = true;
		if (col.gameObject.GetComponent<hoMove> ()) {
			countKilledDino++;
			Destroy (col.gameObject);
		}
		Destroy (gameObject);
	}
}
