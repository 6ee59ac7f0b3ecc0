/*
 * The hero: walks left and right facing his way, stops, jumps only from the ground, carries the
 * key and restarts at a position; isBlock takes control away. worldScr's buttons and the
 * keyboard's A, D and W drive him.
 */
using UnityEngine;

public class PlayerScr : MonoBehaviour {
	/// <summary>
	/// Starts facing right; Flip toggles this flag and mirrors the x scale together.
	/// </summary>
	bool m_FacingRight = true;
	public float speed;
	public float jumpPower;
	public Transform m_GroundCheck;
	public GameObject myKey;
	Rigidbody2D rb;
	const float k_GroundedRadius = 0.2f;
	public bool isGrounded;
	float maxSpeed=9f;
	bool isDie;
	Transform tr;
	bool isJump;
	float mySpeed;
	bool key;
	int jc;
	Animator animator;
	public AudioSource aus;
	public bool isBlock;
	void Awake () {
		tr=transform;
		isGrounded = false;
		animator = GetComponent<Animator>();
		rb=GetComponent<Rigidbody2D>();
	}
	void Start () {
	}

	// Update is called once per frame
	void Update () {
		// A blocked hero skips the whole frame: isGrounded keeps its last value, the velocity is
		// not rewritten and the keyboard is not read.
		if(isBlock){
			return;
		}
		// Any collider in the circle grounds him, except one on his own object or one tagged
		// noJump.
		Collider2D[] colliders = Physics2D.OverlapCircleAll(m_GroundCheck.position, k_GroundedRadius);
		isGrounded = false;
		for (int i = 0; i < colliders.Length; i++) {
			if(colliders[i].gameObject != gameObject){
				if(colliders[i].gameObject.tag!="noJump"){
					isGrounded=true;
				}
			}
		}
		// Horizontal velocity is rewritten every frame from mySpeed while the vertical part is
		// kept, so a jump is not cancelled.
		rb.velocity=new Vector2(mySpeed,rb.velocity.y);
		animator.SetFloat("speed", Mathf.Abs(mySpeed));
		// Keys are read after the velocity is set, so a press changes the velocity on the next
		// frame.
		keyboardMove();
	}
	public void goLeft(){
		mySpeed=-speed;
		if (m_FacingRight){
			Flip();
		}
	}
	public void goRight(){
		mySpeed=speed;
		if (!m_FacingRight){
			Flip();
		}
	}
	public void lookOnLeft(){
		if (m_FacingRight){
			Flip();
		}
	}
	public void goStop(){
		mySpeed=0;
		rb.velocity=new Vector2(0,rb.velocity.y);
	}
	public void getKey(){
		key=true;
		myKey.SetActive(true);
	}
	public void removeKey(){
		key=false;
		myKey.SetActive(false);
	}
	public bool isKey(){
		return key;
	}
	public Vector3 getPos(){
		return tr.position;
	}
	public bool getm_FacingRight(){
		return m_FacingRight;
	}
	bool isW;
	void keyboardMove(){
		// isW is true only while W is up, so holding W jumps once, on the first frame it is seen
		// down.
		if(Input.GetKey(KeyCode.W)){
			if(isW){
				jump();
			}
			isW=false;
		}else{
			isW=true;
		}
		if(Input.GetKey(KeyCode.A)){
			mySpeed=-speed;
			if(m_FacingRight){
				Flip();
			}
		}else if(Input.GetKey(KeyCode.D)){
			mySpeed=speed;
			if(!m_FacingRight){
				Flip();
			}
		}
		// Releasing A or D stops him even if the other key is still held; that key sets the speed
		// again on the next frame.
		if(Input.GetKeyUp(KeyCode.A)||Input.GetKeyUp(KeyCode.D)){
			mySpeed=0;
		}
	}
	public void Flip()
	{
		m_FacingRight = !m_FacingRight;
		Vector3 theScale = transform.localScale;
		theScale.x *= -1;
		transform.localScale = theScale;
	}
	public void Set(float x,float y){
		tr.position=new Vector3(x,y,0);
	}
	public void SetX(float x){
		tr.position=new Vector3(x,tr.position.y,0);
	}
	public void SetY(float y){
		tr.position=new Vector3(tr.position.x,y,0);
	}
	/// <summary>
	/// Clears both axes but leaves mySpeed, so the next Update brings the horizontal speed back.
	/// </summary>
	public void resetSpeed(){
		rb.velocity=new Vector2(0,0);
	}
	public void jump(){
		// Uses isGrounded from the last Update, so a jump made before any Update has run does
		// nothing.
		if(isGrounded){
			rb.AddForce(new Vector2(0, jumpPower));
			if(LocScr.sound==1){
				aus.Play();
			}
		}	
		}
		/// <summary>
		/// Neither mySpeed nor the key is reset here.
		/// </summary>
		public void restart(Vector3 startPos){
		tr.position=startPos;
		rb.velocity=new Vector2(0,0);
	}
}
