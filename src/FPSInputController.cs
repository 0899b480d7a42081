using UnityEngine;

/// <summary>
/// On the player: holds the pause state and opens the pause page when the pause button is tapped in
/// play, the mirror of Pause's close button.
/// </summary>
public class FPSInputController : MonoBehaviour {
	public static bool Gamepause;
	public static GameObject pPage;
	GUITexture pauseBtn;

	void Start () {
		pPage = GameObject.Find("PausePage");
		pPage.SetActive(false);
		pauseBtn = GameObject.Find("PauseBtn").guiTexture;
	}

	void Update () {
		if(Input.GetMouseButtonDown(0))
			MovingControls(Input.mousePosition);
	}

	void MovingControls(Vector2 position)
	{
		if(pauseBtn.GetScreenRect().Contains(position) && !Gamepause)
		{
			Time.timeScale = 0;
			Gamepause = true;
			pPage.SetActive(true);
		}
	}
}
