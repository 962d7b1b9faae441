/*
 * Acts as a pickup: when a Player-tagged collider enters its trigger, it lowers the shared
 * remaining count, plays a sound, spawns a brief particle effect and removes itself.
 */
using UnityEngine;

public class CoinManager : MonoBehaviour
{
    public int coinCounter;

    public GameObject Particl;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

  

    void OnTriggerEnter(Collider Other)
    {
        if (Other.GetComponent<Collider>().tag == "Player")
        {
            // Gameplaymenue shows the complete panel once this shared count reaches zero.
            Barmamnger.barslvl--;

            CoinsSOunds.Instance.MagnatCollect_Sound();

            GameObject clone = Instantiate(Particl, transform.position, Quaternion.identity) as GameObject;

            // The effect sits 2.5 units above and 3 units ahead of the pickup.
            clone.transform.position = new Vector3(transform.position.x, transform.position.y+ 2.5f, transform.position.z+3);
            Destroy(clone, 2);
            if (gameObject != null)
            {
                Destroy(gameObject);
            }
        }
    }

}
