/*
 * Keeps a single camera that follows a target along chosen axes and reports whether a point lies
 * within its view or within two wider level-of-detail areas. The three Bounds are sized once in
 * Start from the orthographic size, the screen aspect and the Values.instance factors. LateUpdate
 * only moves their centers with the camera, so a change to size or aspect needs the Orthographic
 * methods called again. Containment checks compare x and y only.
 */
using UnityEngine;

public class FollowingCamera : MonoBehaviour
{
	public static FollowingCamera instance = null;

	public Transform target;
	public Vector3 offset;
	public bool follow_x, follow_y, follow_z;

	private Camera cam;
	private Bounds camBound, LODBound, LOD0Bound;

	void Awake()
	{
		// Only the first instance is kept; a later one destroys its whole GameObject.
		if (instance == null) instance = this;
		else Destroy(gameObject);
	}

	void Start()
	{
		cam = GetComponent<Camera>();
		OrthographicBounds();
		OrthographicBoundsForLOD();
		OrthographicBoundsForLODZero();
		// GameManager.instance must already be set when this Start runs; the coroutine runs on
		// this camera and stops if this object is deactivated or destroyed.
		StartCoroutine(GameManager.instance.UpdateScore());
	}

	void LateUpdate()
	{
		// This runs in LateUpdate, so the target has already moved this frame; any axis whose flag
		// is off keeps the camera's current value.
		if (target != null && target.position + offset != transform.position)
		{
			Vector3 pos = transform.position;
			if (follow_x) pos.x = target.position.x + offset.x;
			if (follow_y) pos.y = target.position.y + offset.y;
			if (follow_z) pos.z = target.position.z + offset.z;
			transform.position = pos;
		}

		// Bounds are recentered every frame even with no target, so the checks follow the camera
		// wherever it is moved.
		camBound.center = transform.position;
		LODBound.center = transform.position;
		LOD0Bound.center = transform.position;
	}

	public Vector3 GetPositionAt2D()
	{
		Vector3 pos = transform.position; 
		pos.z = 0;
		return pos;
	}

	public void OrthographicBounds()
	{
		// With orthographicSize 5 on a 16:9 screen, the bound is 10 high and about 17.8 wide, with
		// zero depth.
		float camHeight = cam.orthographicSize * 2;
		float screenAspect = (float)Screen.width / Screen.height;
		camBound = new Bounds(cam.transform.position, new Vector3(camHeight 
			* screenAspect, camHeight, 0));
	}

	public void OrthographicBoundsForLOD()
	{
		// The same rectangle scaled by LODDistance, so a factor of 2 gives 20 by about 35.6.
		float camHeight = cam.orthographicSize * 2 * Values.instance.LODDistance;
		float screenAspect = (float)Screen.width / Screen.height;
		LODBound = new Bounds(cam.transform.position, new Vector3(camHeight 
			* screenAspect, camHeight, 0));
	}

	public void OrthographicBoundsForLODZero()
	{
		float camHeight = cam.orthographicSize * 2 * Values.instance.LOD0Distance;
		float screenAspect = (float)Screen.width / Screen.height;
		LOD0Bound = new Bounds(cam.transform.position, new Vector3(camHeight 
			* screenAspect, camHeight, 0));
	}

	public bool IsInsideOfCamera2D(Vector3 pos)
	{
		// Points on an edge count as inside, and z is ignored.
		return !(pos.x > camBound.max.x || pos.x < camBound.min.x
			|| pos.y > camBound.max.y || pos.y < camBound.min.y);
	}

	public bool IsInsideOfLODRange(Vector3 pos)
	{
		return !(pos.x > LODBound.max.x || pos.x < LODBound.min.x
			|| pos.y > LODBound.max.y || pos.y < LODBound.min.y);
	}

	public bool IsInsideOfLOD0Range(Vector3 pos)
	{
		return !(pos.x > LOD0Bound.max.x || pos.x < LOD0Bound.min.x
			|| pos.y > LOD0Bound.max.y || pos.y < LOD0Bound.min.y);
	}
}

struct WaitingHero
{
	public HeroType heroType;
	public Vector3 position;
	public int point;
	public string name;
	public Color color;
	public bool respawn;

	/// <summary>
	/// respawn defaults to true when it is not passed.
	/// </summary>
	public WaitingHero(HeroType heroType, string name, Vector3 position, int point, Color color, bool respawn = true)
	{
		this.heroType = heroType;
		this.position = position;
		this.name = name;
		this.point = point;
		this.color = color;
		this.respawn = respawn;
	}
}
