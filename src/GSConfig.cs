/*
 * Holds static identifiers for one leaderboard and ten achievements, plus a static isSignG flag.
 * authenticationSucceededEvent sets that flag to true. Nothing in this class ever sets it back to
 * false, so once set it stays true while the process runs.
 */
using UnityEngine;

public class GSConfig : MonoBehaviour {
	public static bool isSignG;
	
    public static string LB_1="LEADERBOARD_1_ID_PLACEHOLDER";
	public static string ACH_1 = "ACHIEVEMENT_1_ID_PLACEHOLDER";
	public static string ACH_2 ="ACHIEVEMENT_2_ID_PLACEHOLDER";
	public static string ACH_3 = "ACHIEVEMENT_3_ID_PLACEHOLDER";
	public static string ACH_4= "ACHIEVEMENT_4_ID_PLACEHOLDER";
	public static string ACH_5 = "ACHIEVEMENT_5_ID_PLACEHOLDER";
	public static string ACH_6 = "ACHIEVEMENT_6_ID_PLACEHOLDER";
	public static string ACH_7 = "ACHIEVEMENT_7_ID_PLACEHOLDER";
	public static string ACH_8 ="ACHIEVEMENT_8_ID_PLACEHOLDER";
	public static string ACH_9 = "ACHIEVEMENT_9_ID_PLACEHOLDER";
	public static string ACH_10 = "ACHIEVEMENT_10_ID_PLACEHOLDER";
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	void authenticationSucceededEvent(string param)
		{
			 isSignG = true;
		}
}
