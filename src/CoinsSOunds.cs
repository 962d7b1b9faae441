/*
 * Plays three clips as one-shots through a single AudioSource, reached via a static Instance that
 * is set by whichever object wakes last.
 */
using UnityEngine;

public class CoinsSOunds : MonoBehaviour {

    public AudioSource As_Coins;

    public AudioClip coin;
    public AudioClip megnat;
    public AudioClip speed;

    private static CoinsSOunds instance
    {

        get
        {
            return Instance;
        }
    }
    public static CoinsSOunds Instance;
    void Awake()
    {
        Instance = this;

       

        // This overwrites any source assigned in the inspector.
        As_Coins = gameObject.GetComponent<AudioSource>();

    }

    public void CoinCollect_Sound()
    {
        As_Coins.PlayOneShot(coin);
    }

    public void MagnatCollect_Sound()
    {
        As_Coins.PlayOneShot(megnat);
    }

    public void SpeedCollect_Sound()
    {
        As_Coins.PlayOneShot(speed);
    }
}
