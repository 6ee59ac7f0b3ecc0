/*
 * Lets the player draw a physical line with one finger. A touch that starts away from the notPaint
 * layers creates a lineBody holder with a boll marker and a child line whose LineRenderer records
 * the stroke. While the finger drags, every step longer than minLineLength adds a vertex and
 * CircleCollider2D pieces to the holder. The stroke closes on release or cancel, on touching a
 * notPaint collider, or after a frame longer than 0.25 s. Closing adds a final vertex, clears the
 * holder's Rigidbody2D constraints so physics can move it, and adds the holder to gos. startTouch,
 * count, lastPos, lr and newLineBody carry the stroke from frame to frame.
 */
using System.Collections.Generic;
using UnityEngine;

public class w69linedrowscr : MonoBehaviour
{
	public LayerMask notPaint;
    public GameObject lineBody;    
    public GameObject line;    
    public GameObject boll;    
    /// <summary>
    /// Number of vertices in the current LineRenderer; it is also the index where the next vertex
    /// goes.
    /// </summary>
    int count;
    int ris_pos = 0;
    GameObject newLineBody;
    Vector3 dotPos = Vector3.zero;
    Vector3 lastPos = Vector3.zero;
	Vector2 mPos = Vector2.zero;
	Vector2 pointPos = Vector2.zero;
	Vector2[] pathForPc2d = new Vector2[]{Vector2.zero,Vector2.zero,Vector2.zero,Vector2.zero};
	List<GameObject> gos = new List<GameObject>();
    GameObject linePart;
	LineRenderer lr;
	bool startTouch=false;
	bool createOne=false;
	bool createDot=false;
	PolygonCollider2D pc2d;
	float dx,dy;
	public float maxLength=10f;
	public float minLineLength=0.3f;
	float dist;

	void Start () 
	{
		
	}
	
	// Update is called once per frame
	void Update ()
	{
		if(Input.touchCount==0)
		{
			return;
		}
        Touch touch = Input.GetTouch(0);
        mPos = Camera.main.ScreenToWorldPoint(touch.position);
		// c is non-null when the finger is within 0.2 of a notPaint collider: a stroke cannot
		// start there, and a stroke in progress ends there.
		Collider2D c=Physics2D.OverlapCircle(mPos,0.2f,notPaint);

		if(startTouch&&c!=null)
		{
			newLineBody.GetComponent<Rigidbody2D>().constraints=0;
			startTouch=false;
			lr.positionCount = count+1;					
			lr.SetPosition(count,dotPos);
			lastPos.x=dotPos.x;
			lastPos.y=dotPos.y;
			count++;
			// count starts at 1 and becomes 2 after the closing vertex, so a plain tap with no
			// drag keeps only its start marker.
			if(count>2)
			{
				GameObject go1=Instantiate(boll,dotPos,Quaternion.identity);
				go1.transform.parent=newLineBody.transform;				
			}
			gos.Add(newLineBody);
			startTouch=false;
		}

	   // A frame longer than 0.25 s closes any open stroke and skips the rest of this frame.
	   if(Time.deltaTime>0.25f)
		{
			if(startTouch)
				{
					newLineBody.GetComponent<Rigidbody2D>().constraints=0;
					startTouch=false;
					lr.positionCount = count+1;					
					lr.SetPosition(count,dotPos);
					lastPos.x=dotPos.x;
					lastPos.y=dotPos.y;
					count++;
					if(count>2)
					{
						GameObject go1=Instantiate(boll,dotPos,Quaternion.identity);
						go1.transform.parent=newLineBody.transform;			
					}
					gos.Add(newLineBody);
				}
				startTouch=false;
				return;
		}
		
        dotPos.x = mPos.x;
        dotPos.y = mPos.y;
		dotPos.z=0;

        // A new stroke starts only on the first frame of a touch and only away from notPaint.
        if (touch.phase == TouchPhase.Began&&c==null)
        {                
		newLineBody = Instantiate (lineBody);
		GameObject go1=Instantiate(boll,dotPos,Quaternion.identity);
		go1.transform.parent=newLineBody.transform;							        
		        
        linePart = Instantiate (line, Vector3.zero, Quaternion.identity);
		linePart.transform.parent=newLineBody.transform;
		pc2d=linePart.GetComponent<PolygonCollider2D>();	
		lr = linePart.GetComponent<LineRenderer>();
		startTouch=true;
		lr.SetVertexCount(1);								
		lr.SetPosition(0,dotPos);	
		count=1;
		lastPos.x=dotPos.x;
		lastPos.y=dotPos.y;	
        }		
		
			// After this closes the stroke, startTouch is false, so the drag step below is skipped
			// in the same frame.
			if(startTouch&&(touch.phase==TouchPhase.Ended||touch.phase==TouchPhase.Canceled))
			{
			newLineBody.GetComponent<Rigidbody2D>().constraints=0;	
			startTouch=false;
			lr.positionCount = count+1;					
			lr.SetPosition(count,dotPos);
			lastPos.x=dotPos.x;
			lastPos.y=dotPos.y;

			count++;
						
			if(count>2)
			{
				GameObject go1=Instantiate(boll,dotPos,Quaternion.identity);
				go1.transform.parent=newLineBody.transform;
			}

			gos.Add(newLineBody);
			}
		
		if(startTouch)
		{		
				
			dist=funcdist(lastPos,dotPos);
			
			print(dist);
			
			// Short moves add nothing, so lastPos stays put until the finger has gone more than
			// minLineLength.
			if(dist>minLineLength)
			{
				lr.SetVertexCount(count+1);	
				lr.SetPosition(count,dotPos);
				dy=lastPos.y-dotPos.y;
				dx=lastPos.x-dotPos.x;
				 

				 
				 // With minLineLength 0.3 and dist 1.0, g is 3, and colliders go at lastPos, one
				 // third and two thirds of the way toward dotPos. The next segment adds the point
				 // at dotPos, because it starts there.
				 int g=(int)(dist/minLineLength);
				if(g>=2)
				{
					   
					 for(int i=0;i<g;i++)
					 {
					newLineBody.AddComponent<CircleCollider2D>().radius=0.2f;
				    // Offsets are taken straight from world-space point values and set on the
				    // newest collider.
				    newLineBody.GetComponents<CircleCollider2D>()[newLineBody.GetComponents<CircleCollider2D>().Length-1].offset=new Vector2(lastPos.x-(dx*(i/(float)g)),lastPos.y-(dy*(i/(float)g)));
					}				
				}
				else
				{
					// With g at 0 or 1, a single collider goes at the new point.
					newLineBody.AddComponent<CircleCollider2D>().radius=0.2f;
				    newLineBody.GetComponents<CircleCollider2D>()[newLineBody.GetComponents<CircleCollider2D>().Length-1].offset=new Vector2(dotPos.x,dotPos.y);
				}
				
				lastPos.x=dotPos.x;
				lastPos.y=dotPos.y;
				count++;
			}
			

		}
	}

	/// <summary>
	/// Returns the 2D Euclidean distance and ignores z.
	/// </summary>
	public float funcdist(Vector3 p1,Vector3 p2)
	{
		return Mathf.Sqrt((p1.x-p2.x)*(p1.x-p2.x)+(p1.y-p2.y)*(p1.y-p2.y));			
	}
}
