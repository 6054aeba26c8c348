using UnityEngine;

public class CloudSummon : MonoBehaviour
{
    public GameObject prefabCloud;
    float Timer=0;
    float RandomTime;
    public PlayerController player;
    // Update is called once per frame
    void Update()
    {
        if (player.First == false)
        {
            Timer += 1f * Time.deltaTime;
            if (Timer > RandomTime)
            {
                // The gap is 2 to 7 whole seconds. RandomTime starts at 0, so the first cloud
                // spawns at once.
                RandomTime = Random.Range(2, 8);
                GameObject cloud = Instantiate(prefabCloud, transform);
                cloud.transform.position = new Vector3(16f, Random.Range(-2, 4), Random.Range(-2, 2));
                Timer = 0f;
            }
        }
    }
}
