using UnityEngine;

/// <summary>
/// This class create spiral like object moving.
/// It's used for main menu logo animation, give some "liveness"
/// </summary>
public class SplineMove : MonoBehaviour {
	
	public GameObject spherePrefab;
	
	// Use these transforms to update Bezier curve (not in Update, don't forget about Preview mode)
	public Transform start;
	public Vector3 startPos;
	public Transform target;
	public Vector3 targetPos;
	
	public int SpheresCount;
	
	public bool displayPreview;
	
	Vector3 targetLastPosition;
	
	// Whether the spheres stand on the current curve; cleared when it is rebuilt or the preview hidden.
	bool spheresOnCurve;
	
	GameObject[] spheres;

	Vector3 center;
	
	void Start () {
		
		// Level 5 and above always use 40 preview spheres, overriding the inspector value.
		if (Application.loadedLevel>=5)
			SpheresCount = 40;
		
		// A start transform wins; otherwise an unset zero startPos falls back to this object's
		// position.
		if(start!=null)
			startPos = start.position;
		else if(startPos==Vector3.zero)
			startPos = transform.position;
		
		if(target!=null)
			targetPos = target.position;
		
		changeBezier();
		
		// Preview spheres are created only when displayPreview is on; ShowPreview creates them
		// later if needed.
		if(!displayPreview) //Disable preview
		{
			isPreviewEnabled = false;
		}
		else
		{
			spheres = new GameObject[SpheresCount];
			for(int i=0; i<SpheresCount; i++)
			{
				// Spheres spawn far off-screen until a curve point is assigned.
				spheres[i] = (GameObject)Instantiate(spherePrefab, new Vector3(-9999, -9999, -9999), Quaternion.identity);
			}
			isPreviewEnabled = true;
		}
		if(target!=null)
			targetLastPosition = target.position;
		else
			targetLastPosition = targetPos;
	}
	
	public Bezier3 curve;
	float timer;
	
	void Update () {
		if(target!=null)
			targetPos = target.position;
		
		if(start!=null && start.position != startPos)
			startPos = start.position;
		
		// The curve is rebuilt when the target moved since the last check or the start left its first point.
		if(targetPos!=targetLastPosition || startPos!=curve.a)
		{
			changeBezier();
		}
		if(isPreviewEnabled)
		{
			if(!spheresOnCurve)
			{
				for(int i=0; i<spheres.Length; i++)
				{
					// Spheres are spread evenly along t: with 40 spheres t grows by 0.025, giving
					// 0 to 0.975.
					spheres[i].transform.position = curve.GetPoint((float)i/spheres.Length);
				}
				spheresOnCurve = true;
			}
			// targetLastPosition updates only while the preview is on, so with it off the curve is
			// rebuilt every frame once the target has moved.
			if(target!=null)
				targetLastPosition = target.position;
			else
				targetLastPosition = targetPos;
		}
	}
	
	void changeBezier()
	{
		// The control point lies halfway from this object to the target, raised by half the
		// distance: a target 10 units away puts it 5 along and 5 up.
		var direction = targetPos - transform.position;
		var halfwayToTarget = Vector3.MoveTowards(
			transform.position, targetPos, direction.magnitude / 2);
		center = halfwayToTarget + Vector3.up * direction.magnitude / 2;
		curve = new Bezier3(startPos,center,targetPos); 
		spheresOnCurve = false;
	}
	
	private bool isPreviewEnabled;
	public void ShowPreview()
	{
		if(spheres==null)
		{
			spheres = new GameObject[SpheresCount];
			for(int i=0; i<SpheresCount; i++)
			{
				spheres[i] = (GameObject)Instantiate(spherePrefab, new Vector3(-9999, -9999, -9999), Quaternion.identity);
			}
		}
		isPreviewEnabled = true;
	}
	
	public void HidePreview()
	{
		isPreviewEnabled = false;
		spheresOnCurve = false;
		// Spheres must exist; calling this before Start or ShowPreview created them throws.
		for(int i=0; i<spheres.Length; i++)
		{
			spheres[i].transform.position = new Vector3(-9999, -9999, -9999);
		}
	}
}

public class Bezier3 {
	// Quadratic curve = three points
	public Vector3 a;
	public Vector3 b;
	public Vector3 c;
	
	public Bezier3(Vector3 a, Vector3 b, Vector3 c)
	{
		this.a = a;
		this.b = b;
		this.c = c;
	}
	
	/// <summary>
	/// Quadratic Bezier (1-t)^2 a + 2(1-t)t b + t^2 c; t=0 gives a, t=1 gives c.
	/// </summary>
	public virtual Vector3 GetPoint(float t) {
		
		float u = 1 - t;
		
		float tt = t * t;
		
		float uu = u * u;
		
		float uut = 2f * u * t;
		
		return new Vector3(uu*a.x + uut*b.x + tt*c.x, 
		                   uu*a.y + uut*b.y + tt*c.y, 
		                   uu*a.z + uut*b.z + tt*c.z);
	}
}
