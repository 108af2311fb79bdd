// Stand-in for LeanTween's LTRect: a rect that nothing animates here.
using UnityEngine;

public class LTRect
{
	public Rect rect;

	public LTRect(float x, float y, float width, float height)
	{
		rect = new Rect(x, y, width, height);
	}
}
