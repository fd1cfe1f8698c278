// Stand-in for Unity's UI Image (UnityEngine.UI): only its colour; nothing is drawn.
namespace UnityEngine.UI
{
	public class Image : Behaviour
	{
		public Color color = Color.white;
	}
}
