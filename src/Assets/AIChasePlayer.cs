using UnityEngine;

public class AIChasePlayer : MonoBehaviour {
	Transform target;
	Transform enemyTransform;
	
	public float speed;
	public Animator animator;
	public float rotationSpeed = 3.0f;
	public float detectionRange = 10.0f;
	public float timeDisappeair=15.0f;
    public static int deadd2=1;
	// Use this for initialization
	void Start () {
		enemyTransform = GetComponent<Transform>();
		
		// The enemy removes itself timeDisappeair seconds after starting, whether or not it
		// reached the player.
		Destroy (this.gameObject, timeDisappeair);
		animator = animator.GetComponent<Animator>();
	}
	
	// Update is called once per frame
	void Update () {

        Vector3 pozitie =this.gameObject.transform.position;

        // Within 6.5 units of the player on x, speed becomes 1.5. This script never lowers it
        // again, so the chase continues after the player moves away.
        if (Mathf.Abs(pozitie.x - GameObject.Find("character pozitiv").transform.position.x) <= 6.5) {

            speed = 1.5f;
        }

        
    // The player is looked up by name every frame, so it must be named exactly "character
    // pozitiv".
    target = GameObject.Find ("character pozitiv").transform;
		Vector3 targetDirection = target.position - this.transform.position;
		Vector3 newDirection = targetDirection.normalized;
		this.transform.rotation = Quaternion.LookRotation ( newDirection );

		// Lock the Monster from rotation on the X and Z axes
		// Causes the Monster to remain upright
		this.transform.eulerAngles = new Vector3
			(0.0f, this.transform.eulerAngles.y, 0.0f);
		// Uses the enemy's transform forward to move them forward
		enemyTransform.position += enemyTransform.forward * speed * Time.deltaTime;
	}
	void OnCollisionEnter(Collision col)
	{
		if (col.gameObject.name == "character pozitiv")
		{
			// Touching the player sets the shared loss flag that Menuu watches.
			Bila.deadd = 0;
			
		}
	}
	
}
