/*
 * Moves a character on a timed schedule from LocScr.getMas. Start and refresh queue Invoke calls,
 * so the "true" list alternates goLeft and goStop and the "false" list alternates goRight and
 * goStop. Each list ends at its first negative value. Update checks the ground and applies mySpeed
 * as horizontal velocity. refresh cancels pending calls, stops the character, returns it to its
 * Awake position v3 and queues the schedule again.
 */
using UnityEngine;

public class world10 : MonoBehaviour
{
	private bool m_FacingRight = true;
	const float k_GroundedRadius = .2f;
	
	public float speed;
	public float jumpPower;
	public bool isGrounded;
	bool isDie;
	public Transform m_GroundCheck;
	bool isJump;


	int jc=0;

	Rigidbody2D rb;
	 
	float maxSpeed=9;
	Transform tr;
	float mySpeed;
	bool key ;

	Animator animator;

	void Awake()
	{
		tr= transform;
		isGrounded = false;
		animator=GetComponent<Animator>();
		rb = GetComponent<Rigidbody2D>();
		// Starting position that refresh returns to.
		v3=tr.position;
		mySpeed=0;
	}
	Vector3 v3;

	public void refresh()
	{
		 
			CancelInvoke();
			mySpeed=0;
			tr.position=v3;

			// If getMas(true, ...) gives 1, 2, -1, goLeft runs at 1 s and goStop at 2 s. Both
			// lists run at the same time, so their calls take effect in time order.
			for(int i=0;LocScr.getMas(true,i)>=0;i++)
			{
				if(i%2==0)
				{
					Invoke("goLeft",LocScr.getMas(true,i));
				}
				else
				{					
					Invoke("goStop",LocScr.getMas(true,i));
				}				
			}
			
			for(int i=0;LocScr.getMas(false,i)>=0;i++)
			{						
				if(i%2==0)
				{
					Invoke("goRight",LocScr.getMas(false,i));
				}
				else
				{					
					Invoke("goStop",LocScr.getMas(false,i));
				}
			}
	}

	void Start () {

			for(int i=0;LocScr.getMas(true,i)>=0;i++)
			{
				if(i%2==0)
				{
					Invoke("goLeft",LocScr.getMas(true,i));
				}
				else
				{					
					Invoke("goStop",LocScr.getMas(true,i));
				}				
			}
			
			for(int i=0;LocScr.getMas(false,i)>=0;i++)
			{						
				if(i%2==0)
				{
					Invoke("goRight",LocScr.getMas(false,i));
				}
				else
				{					
					Invoke("goStop",LocScr.getMas(false,i));
				}
			}
	}

	void Update(){

		Collider2D[] colliders = Physics2D.OverlapCircleAll(m_GroundCheck.position, k_GroundedRadius);
		isGrounded = false;
		for (int i = 0; i < colliders.Length; i++)
		{
			if (colliders[i].gameObject != gameObject)	{
			// Neither the character itself nor colliders tagged noJump count as ground.
			if(colliders[i].gameObject.tag!="noJump")
			isGrounded = true;
			}
		}
		 
		 // Past x 13, mySpeed is set to speed every frame, which overrides scheduled stops without
		 // flipping.
		 if(tr.position.x>13)
		 {
			 mySpeed=speed;
		 }

		 // Keeps the physics vertical velocity and replaces only the horizontal part.
		 rb.velocity=new Vector2(mySpeed,rb.velocity.y);
		 animator.SetFloat("speed",Mathf.Abs(mySpeed));
		 
	}
	
	public void goLeft(){		 
		 mySpeed=-speed;

		if (m_FacingRight)
		{				
			Flip();			
		}
	}
	
	public void goRight(){
		 mySpeed=speed;

		if (!m_FacingRight)
		{			 
			Flip();			
		}
	}

	public void lookOnLeft()
	{
		if(m_FacingRight)
		{
			Flip();	
		}
	}

	public void goStop(){	 
		 mySpeed=0;	
		 rb.velocity=new Vector2(0,rb.velocity.y);
	}

	/// <summary>
	/// Mirrors the sprite by negating localScale.x and tracks the facing in m_FacingRight.
	/// </summary>
	public void Flip () {		
		
		m_FacingRight = !m_FacingRight;
		
		Vector3 theScale = transform.localScale;
		theScale.x *= -1;
		transform.localScale = theScale;
	}

	public void Set(float x,float y)
	{
		tr.position=new Vector3(x,y,0);
	}
	public void SetX(float x)
	{
		tr.position=new Vector3(x,tr.position.y,0);
	}
	public void SetY(float y)
	{
		tr.position=new Vector3(tr.position.x,y,0);
	}

	public void resetSpeed()
	{
		rb.velocity=new Vector2(0,0);
	}

	public void jump()
	{
		 
			// Jump force is added only when grounded, as of the last Update.
			if(isGrounded)
			{
				rb.AddForce(new Vector2(0,jumpPower));
			}
	}
}
