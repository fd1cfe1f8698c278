// Stand-in for iTween's path component (iTweenPath): a named list of nodes that a scene holds.
using System.Linq;
using UnityEngine;

public class iTweenPath : MonoBehaviour
{
	public string pathName;
	public Vector3[] nodes;

	// The loaded scene's nodes of that name; null where the scene has none.
	public static Vector3[] GetPath (string requestedName)
	{
		iTweenPath found = FindObjectsOfType<iTweenPath> ().FirstOrDefault (p => p.pathName == requestedName);
		return found == null ? null : found.nodes;
	}
}
