using UnityEngine;

public class LoadingScene : MonoBehaviour {
	public static int SceneNumber;
	// Use this for initialization
	void Start () {
		Application.LoadLevel (SceneNumber);
	}
}
