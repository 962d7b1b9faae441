/*
 * Handles the exit dialog. "Yes" quits the application, while "No" shows the play button again and
 * hides the panel.
 */
using UnityEngine;

public class ExitPenel : MonoBehaviour {
	public GameObject _playBttn;
	public GameObject _exitPenal; 
	// Use this for initialization
	void Start () {
	
	}
	
	public void OnClick(string click){
		switch(click){
		case "Yes": 
			Application.Quit(); 
			break;
			case "No":
			_playBttn.SetActive(true);
			_exitPenal.SetActive(false);
			
			
			break;
			
			
		}
	}
}
