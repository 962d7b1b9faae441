using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Barmamnger : MonoBehaviour
{


    public int bars;
    public static int barslvl;

	// Use this for initialization
	void OnEnable ()
	 {
         // Copies this level's target into the static counter that pickups decrement and the menu
         // reads each frame.
         barslvl = bars;

	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}
}
