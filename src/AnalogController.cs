/*
 * Turns a UI touch joystick into per-frame stick data and broadcasts it through a static event. A
 * drag that starts on the stick claims one finger by its fingerId. OnDrag moves the stick image
 * toward that finger, clamped to a circle of radius MAX_DISTANCE. Update reads the stick's local
 * position back as axes in the range -1 to 1 and raises OnAnalogstickValueChange. Deactivate
 * recenters the stick when the drag ends or when Update finds the claimed finger is gone from
 * Input.touches.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public struct AnalogData
{
	public Vector2 axes;
	public Vector2 deltaPosition;
	public bool isActive;

	public AnalogData(Vector2 axes, Vector2 deltaPosition, bool isActive)
	{
		// Only this constructor normalizes; Update later writes axes from the stick position
		// without normalizing.
		this.axes = axes.normalized;
		this.deltaPosition = deltaPosition;
		this.isActive = isActive;
	}
}

public class AnalogController : MonoBehaviour, IBeginDragHandler, IDragHandler, IEndDragHandler, IPointerEnterHandler
{
	public AnalogData analogData;

	[SerializeField] private Image jsBackground;
	[SerializeField] private Image analogstick;
	[SerializeField] private AnalogType analogType;

	/// <summary>
	/// Radius in local units that the stick may travel from center; it is set once in Start, so
	/// resizing the background later does not change it.
	/// </summary>
	private int MAX_DISTANCE;
	private int restrictValue;
	private Vector2 firstTouchPos;
	private float currDistance;
	private Vector3 jsPos;
	private int fingerId;
	private bool prevStatus;
	
	protected bool isFingerOnScreen;
	
	public delegate void AnalogStickAction(AnalogType type, AnalogData data);
	public static event AnalogStickAction OnAnalogstickValueChange;

	private int currPointerId = -1;
	private readonly Vector2 v2_zero = Vector2.zero;

	protected int FingerId
	{
		get { return fingerId; }
	}

	void Start()
	{
		// Half of the background width minus restrictValue, so a width of 200 with restrictValue
		// 20 gives 90; the int cast truncates any fraction.
		MAX_DISTANCE = (int)((jsBackground.rectTransform.rect.width - restrictValue) / 2f);
	}

	void OnEnable()
	{
		transform.localPosition = Vector3.zero;
		analogData = new AnalogData(v2_zero, v2_zero, false);
	}

	private Vector2 curPos;

	protected void Update()
	{
		// Axes are the stick offset divided by the radius, so with MAX_DISTANCE 100 a stick at
		// (50, -100) gives (0.5, -1).
		curPos = new Vector2(transform.localPosition.x / MAX_DISTANCE, transform.localPosition.y / MAX_DISTANCE);

		if (analogData.axes != curPos)
		{
			analogData.deltaPosition = curPos - analogData.axes;
			analogData.axes = curPos;
		}
		else
		{
			analogData.deltaPosition = v2_zero;
		}

		if (OnAnalogstickValueChange != null)
		{
			// The event fires every frame while the stick is active, plus once more after
			// Deactivate, which leaves prevStatus true; that frame sends the inactive data and
			// clears prevStatus, and later frames stay silent. prevStatus is only cleared while a
			// subscriber exists.
			if (analogData.isActive || prevStatus)
			{
				if (!analogData.isActive)
				{
					prevStatus = analogData.isActive;
				}
				OnAnalogstickValueChange(analogType, analogData);
			}
		}

		if (analogData.isActive)
		{
			isFingerOnScreen = false;

			// Catches a finger that leaves without an OnEndDrag reaching this object.
			foreach (Touch t in Input.touches)
			{
				if (t.fingerId == fingerId)
				{
					isFingerOnScreen = true;
					break;
				}
			}

			if (!isFingerOnScreen)
			{
				Deactivate();
			}
		}
	}

	protected void Deactivate()
	{
		transform.localPosition = Vector3.zero;
		transform.localScale = Vector3.one;
		currPointerId = -1;
		prevStatus = analogData.isActive;
		analogData.isActive = false;
	}

	public void OnBeginDrag(PointerEventData eventData)
	{
		// pointerId is the finger's id, not its index in Input.touches, which shifts as other
		// fingers lift, so the touch is looked up by fingerId.
		int touchIndex = -1;
		for (int i = 0; i < Input.touchCount; i++)
		{
			if (Input.GetTouch(i).fingerId == eventData.pointerId)
			{
				touchIndex = i;
				break;
			}
		}

		// Pointers not found among the touches, such as the mouse, are refused by clearing
		// pointerDrag.
		if (touchIndex > -1)
		{
			if (analogData.isActive)
			{
				// While one finger holds the stick, a drag from any other finger is refused.
				if (eventData.pointerId != fingerId)
				{
					eventData.pointerDrag = null;
					return;
				}
			}

			eventData.pointerDrag = gameObject;
			prevStatus = analogData.isActive;
			analogData.isActive = true;
			fingerId = eventData.pointerId;
			currPointerId = touchIndex;
			// Stick travel is measured from where the finger first touched, in the same scaled
			// space as OnDrag, not from the stick's center.
			firstTouchPos = Input.GetTouch(currPointerId).position * Values.instance.Scale;
		}
		else
		{
			eventData.pointerDrag = null;
		}
	}

	public void OnDrag(PointerEventData eventData)
	{
		if (Input.touchCount > 0)
		{
			// Touch indices shift as other fingers lift, so the index is found again on every drag
			// event.
			for (int i = 0; i < Input.touchCount; i++)
			{
				if (fingerId == Input.GetTouch(i).fingerId)
				{
					currPointerId = i;
					break;
				}
			}
		}

		if (analogData.isActive && currPointerId > -1 && Input.touchCount > currPointerId)
		{
			jsPos = Input.GetTouch(currPointerId).position * Values.instance.Scale - firstTouchPos;

			currDistance = Vector3.Distance(jsPos, Vector3.zero);
			if (currDistance <= MAX_DISTANCE)
			{
				transform.localPosition = jsPos;
			}
			else{
				// Atan only returns angles between -90 and 90 degrees, so for negative x both
				// components are negated to point into the left half; a jsPos of (-300, 0) ends at
				// (-MAX_DISTANCE, 0).
				float angle = Mathf.Atan(jsPos.y / jsPos.x);
				if (jsPos.x < 0){
					transform.localPosition = new Vector3(MAX_DISTANCE * -Mathf.Cos(angle), MAX_DISTANCE * -Mathf.Sin(angle), 0f);
				}
				else{
					transform.localPosition = new Vector3(MAX_DISTANCE * Mathf.Cos(angle), MAX_DISTANCE * Mathf.Sin(angle),0f);
				}
			}

			// The stick is enlarged while held, and Deactivate restores scale 1.
			transform.localScale = new Vector3(1.25f, 1.25f, 1.0f);
		}
	}

	public void OnEndDrag(PointerEventData eventData)
	{
		if (analogData.isActive)
		{
			Deactivate();
			eventData.pointerDrag = null;
		}
	}

	public void OnPointerEnter(PointerEventData eventData)
	{
		// Negative ids are mouse buttons, so only touches qualify; a finger sliding onto the stick
		// with no drag in progress starts one here.
		if (eventData.pointerId > -1)
		{
			if (eventData.pointerDrag == null && eventData.pointerEnter == this.gameObject)
			{
				OnBeginDrag(eventData);
			}
		}
	}
}
