/*
 * Runs the in-level HUD and menus. Each frame it copies the remaining-pickup count from Barmamnger
 * into the text. When that count hits zero it shows the complete panel, and when the bike crashes
 * it shows the fail panel; either way it stops time and shows an ad. The adshow flag lets each of
 * these fire only once. Buttons routed through OnClick reset that flag, reload or advance the
 * level, and store progress in PlayerPrefs.
 */
using UnityEngine;
using UnityEngine.UI;

public class Gameplaymenue : MonoBehaviour
{
    public GameObject _completepenel;
    public GameObject _failpenal;
    public GameObject _pausepenel;
    public GameObject _controlpenel;

    public static int coinscounter;
    public int coin;
    public Text txt;

    BikeControl BikeScript;
    bool adshow = true;
    void OnApplicationPause()
    {
        // Reapplies the saved SOUND setting. A value of 0 keeps the audio listener paused, while
        // any other value, or no saved value, unpauses it.
        if (PlayerPrefs.GetInt("SOUND", 1) == 0)
        {
            AudioListener.pause = true;
        }
        else
        {

            AudioListener.pause = false;
        }
    }

    // Use this for initialization
    void Start()
    {
        adshow = true;
        Time.timeScale = 1;

        BikeScript = GameObject.Find("Motorbike").GetComponent<BikeControl>();
    }

    // Update is called once per frame
    void Update()

    {
        coinscounter = Barmamnger.barslvl;
        txt.text = coinscounter.ToString();

        // Both checks share adshow, so a crash after completion in the same run does not also show
        // the fail panel.
        if (coinscounter == 0 && adshow == true)
        {
            _completepenel.SetActive(true);
            _controlpenel.SetActive(false);
            AdsScript.Instance._ADUnityShow();
            Time.timeScale = 0;
            adshow = false;
        }


        if (BikeScript.crash && adshow == true)
        {
            _failpenal.SetActive(true);
            _controlpenel.SetActive(false);
            AdsScript.Instance._ADShowAdColony();
            Time.timeScale = 0;
            adshow = false;
        }


    }


    public void OnClick(string click)
    {
        switch (click)
        {


            case "Pause":
                _controlpenel.SetActive(false);
                _pausepenel.SetActive(true);
                Time.timeScale = 0;
                AdsScript.Instance._ADChartboostInterstialShow();
                break;
            case "Resume":
                _controlpenel.SetActive(true);
                _pausepenel.SetActive(false);
                Time.timeScale = 1;
                adshow = true;
                break;

            case "Home":
                Application.LoadLevel(0);
                AdsScript.Instance._ADUnityShow();

                adshow = true;
                break;
            case "Restart":
                Application.LoadLevel(Application.loadedLevel);
                adshow = true;
                break;
            case "Next":
                Application.LoadLevel(Application.loadedLevel);
                PlayerPrefs.SetInt("lvlNo", PlayerPrefs.GetInt("lvlNo") + 1);
                levelplay();
                PlayerPrefs.Save();
                adshow = true;
                break;
        }
    }



    void levelplay()

    {

        int lv = PlayerPrefs.GetInt("level");

        int lvNo = PlayerPrefs.GetInt("lvlNo");


        // The level key counts unlocked levels. With level 3 and lvlNo 4 it becomes 4, and since
        // it rises by only one per call, it never passes lvlNo here.
        if (lv < lvNo)
        {
            PlayerPrefs.SetInt("level", PlayerPrefs.GetInt("level") + 1);
        }

    }


}
