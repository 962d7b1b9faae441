// Stand-in for the game's layer over three ad networks: ad services are not rebuilt. It shows
// nothing and only keeps which network was last asked for.
using UnityEngine;

public class AdsScript : MonoBehaviour {
	public static AdsScript Instance = new AdsScript();
	public string asked;

	public void _ADUnityShow() {
		asked = "Unity Ads";
	}

	public void _ADShowAdColony() {
		asked = "AdColony";
	}

	public void _ADChartboostInterstialShow() {
		asked = "Chartboost";
	}
}
