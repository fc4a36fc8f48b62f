// Stand-in for the iTweenPath component of the iTween library, written for this project: a named
// list of nodes that a level places, for MoveTo's "path".
using UnityEngine;

public class iTweenPath : MonoBehaviour
{
	public string pathName = "";
	public Vector3[] nodes = new Vector3[0];

	/// <summary>
	/// The nodes of the loaded level's path of that name, else null.
	/// </summary>
	public static Vector3[] GetPath (string requestedName)
	{
		foreach (GameObject found in Engine.objects)
		{
			iTweenPath path = found.GetComponent<iTweenPath> ();
			if (path != null && path.pathName == requestedName)
				return path.nodes;
		}
		return null;
	}
}
