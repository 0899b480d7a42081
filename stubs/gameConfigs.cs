// Stand-in for the ad service's scripts (gameConfigs and GameConfigs2015): they print what the
// game asks of them and show no ads.
using UnityEngine;

public class gameConfigs : MonoBehaviour {
	public static gameConfigs mee;
	public static string MENU_page = "MENU_page";
	public static string INGAME_page = "INGAME_page";

	void Start () {
		mee = this;
	}

	public void runActions(string page) {
		print("ads asked for page " + page);
	}
}

public class GameConfigs2015 {
	public static void moreGames() {
		MonoBehaviour.print("more games asked for");
	}
}
