using UnityEngine;

public class SimpleAI : MonoBehaviour {
	public GUISkin skin;
	public static NavMeshAgent My_NMA;

	//relative points
	private Transform MyTransform;
	public static bool ishitSound=true;
	public static bool moveJeep=false;
	public static bool showTex=false;
	public static bool lionstartAtack=true;
	bool isplay=false;
	bool firstCamOn=false;
	public string texTime="";
	static float secs;
	static float mins;
	RaycastHit MyHit;
	Ray MyRay;

	public GameObject Player;
	public GameObject lion;
	public GameObject RoarSound;
	public GameObject attackSound1;
	public bool SeePlayer=false;
	public static bool lionDead=false;

	//player Info's for AI
	Vector3 PlayerPosition;
	Vector3 PlayerDirection;
	public static float PlayerDistance;
	float PlayerAngle;

	//AI VARS
	public float AttackDistance = 18f;

	// if the player if out of this distance the AI will move
	public float MoveDistance = 18f;

	//if the player is out of this angle the AI is unable to see the player
	public float SeeAngle = 45;

	//the angle between the player and ai to start attacking
	public float AttackAngle = 15;

	//the AI rotation speed on the Y axis
	public float RotationSpeed = 10;

	Quaternion playerRotation;
	public AnimationClip roarAnim;
	public AnimationClip runAnim;
	public AnimationClip hitAnim;
	public AnimationClip attackAnim;
	public  AnimationClip DieAnim;

	public AudioClip attackSound;
	private int count;
	public Texture bloodTex;
	public bool audioCheck=true;
	private float myTimer=6;

	#region floats
	public float rotationSpeed=10;
	float speed=5;
	bool isshowHzp=true;
	#endregion

	#region Functions
	void Start()
	{
		attackSound1.gameObject.SetActive(false);
		count=0;
		firstCamOn=false;
		lionstartAtack=true;
		moveJeep=false;
		showTex=false;
		ishitSound=true;
		lionDead=false;
		Time.timeScale=1;
	}


	void Update () {

		myTimer -= Time.deltaTime;

		secs = myTimer % 60;
		mins = myTimer / 60;
		if (Settings.over==false && Settings.isPaused==false) {
			//get the nav mesh agent


			My_NMA=GetComponent<NavMeshAgent>();
			Player =GameObject.FindGameObjectWithTag("Player");

			//get the transform from the object that is attached in the script
			MyTransform = transform;

			//get the player rotation and position as referebse
			playerRotation =  Player.transform.rotation;
			PlayerPosition = Player.transform.position;

			//get the direction from the player to the AI
			PlayerDirection = PlayerPosition - MyTransform.position;


			//gets the distance from the player to the AI. This is the real magnitude which
			//is found out by sticking the direction into Pythagoras' Theorem
			PlayerDistance = Vector3.Distance (PlayerPosition, MyTransform.position);

			//set the angle from the AI to the player
			PlayerAngle = Vector3.Angle (PlayerDirection, MyTransform.forward);


			//make sure the AI is allowed to rotate on the Y axis
			My_NMA.updateRotation = true;


			//chase the player
			My_NMA.SetDestination(PlayerPosition);

			if(GetComponent<Animation>().IsPlaying ("die"))
			{
				My_NMA.Stop ();

				return;
			}
			
			//shoot a ray from the nav mesh agent in the direction of the player
			MyRay = new Ray (MyTransform.position, PlayerDirection.normalized);

			if(lionstartAtack==true)
			{
				Vector3 myPos=new Vector3(lion.transform.position.x,2,lion.transform.position.z);
				lion.transform.position=myPos;
				attackSound1.gameObject.SetActive(true);
				GetComponent<Animation>()[attackAnim.name].layer = 11;
				GetComponent<Animation>().CrossFade(attackAnim.name, 0.2f, PlayMode.StopAll);
				if(!IsInvoking ("startAttack"))
				{
					Invoke("BlinkTex",1f);
					Invoke("startAttack",2.5f);
				}
				
			}


		}
	}

	void BlinkTex()
	{
		showTex = true;
		Invoke ("HideTex", 1f);
	}

	void HideTex()
	{
		showTex=false;
	}
	void startAttack()
	{
		lionstartAtack = false;
		Settings.over = true;
		attackSound1.gameObject.SetActive (false);
	}

	#endregion

}
