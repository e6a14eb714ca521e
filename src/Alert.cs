/*
 * Each frame, while a static region flag is set and AS_Bullet reports an alert with no death,
 * calls PlayIdle on the hoMove of each assigned dino in that region's group of four. Only the
 * first set flag is served, in the order region1, region2, region3.
 */
using UnityEngine;

public class Alert : MonoBehaviour
{

	public GameObject dino1, dino2, dino3, dino4, dino6, dino7, dino8, dino9, dino11, dino12, dino13, dino14;
	public static bool region1, region2, region3;

	void Start()
	{
		// The flags are static and outlive a scene load, so clearing them here makes every region
		// start inactive until other code sets one.
		region1 = false;
		region2 = false;
		region3 = false;

	}

	void Update()
	{
		if (region1) {
			if (AS_Bullet.alert && !AS_Bullet.death) {
				if (dino1) {
					dino1.GetComponent<hoMove> ().PlayIdle ();
				}
				if (dino2) {
					dino2.GetComponent<hoMove> ().PlayIdle ();
				}
				if (dino3) {
					dino3.GetComponent<hoMove> ().PlayIdle ();
				}
				if (dino4) {
					dino4.GetComponent<hoMove> ().PlayIdle ();
				}
			}
		} else if (region2) {
			if (AS_Bullet.alert && !AS_Bullet.death) {
				print ("Running2");
				if (dino6) {
					dino6.GetComponent<hoMove> ().PlayIdle ();
				}
				if (dino7) {
					dino7.GetComponent<hoMove> ().PlayIdle ();
				}
				if (dino8) {
					dino8.GetComponent<hoMove> ().PlayIdle ();
				}
				if (dino9) {
					dino9.GetComponent<hoMove> ().PlayIdle ();
				}
			}
		} else if (region3) {
			if (AS_Bullet.alert && !AS_Bullet.death) {
				print ("Running3");
				if (dino11) {
					dino11.GetComponent<hoMove> ().PlayIdle ();
				}
				if (dino12) {
					dino12.GetComponent<hoMove> ().PlayIdle ();
				}
				if (dino13) {
					dino13.GetComponent<hoMove> ().PlayIdle ();
				}
				if (dino14) {
					dino14.GetComponent<hoMove> ().PlayIdle ();
				}
			}
		}
	}

}
