using UnityEngine;

// A screen area in GUI coordinates (top-left origin). Unity's touch positions have a bottom-left
// origin, so they are turned over before they are tested against the area.
public class TouchScreenVal
{
	public Rect AreaTouch;
	Vector2 touchStart;

	public TouchScreenVal(Rect area)
	{
		AreaTouch = area;
	}

	bool InArea(Touch touch)
	{
		return AreaTouch.Contains(new Vector2(touch.position.x, Screen.height - touch.position.y));
	}

	// yUp keeps Unity's screen direction (up is positive y); otherwise down is positive, as on the GUI.
	static Vector2 Direction(Vector2 move, bool yUp)
	{
		return yUp ? move : new Vector2(move.x, -move.y);
	}

	// A finger is down in the area.
	public bool OnTouchPress()
	{
		foreach (Touch touch in Input.touches)
		{
			if (InArea(touch))
				return true;
		}
		return false;
	}

	// How far a finger in the area moved this frame.
	public Vector2 OnDragDirection(bool yUp)
	{
		foreach (Touch touch in Input.touches)
		{
			if (touch.phase == TouchPhase.Moved && InArea(touch))
				return Direction(touch.deltaPosition, yUp);
		}
		return Vector2.zero;
	}

	// How far a finger in the area is from where it went down.
	public Vector2 OnTouchDirection(bool yUp)
	{
		foreach (Touch touch in Input.touches)
		{
			if (!InArea(touch))
				continue;
			if (touch.phase == TouchPhase.Began)
				touchStart = touch.position;
			return Direction(touch.position - touchStart, yUp);
		}
		return Vector2.zero;
	}
}
