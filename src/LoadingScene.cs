using UnityEngine;

/// <summary>
/// Sits on the LoadingScene scene between levels: the level that asked for it sets SceneNumber, and
/// Start loads the scene of that build index.
/// </summary>
public class LoadingScene : MonoBehaviour
{
	public static int SceneNumber;

	void Start ()
	{
		Application.LoadLevel (SceneNumber);
	}
}
