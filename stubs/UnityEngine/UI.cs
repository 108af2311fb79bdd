// Stand-in for Unity's uGUI Image: it only holds the sprite that the button shows.
namespace UnityEngine.UI
{
	public class Image : Behaviour
	{
		public Sprite sprite;
	}
}
