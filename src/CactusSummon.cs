/*
 * Once the player's First flag is false, it spawns a random cactus prefab under parent at a fixed
 * spot after a random gap of 0.7 to 2 seconds.
 */
using UnityEngine;

public class CactusSummon : MonoBehaviour
{
    public GameObject[] cactus;
    public Transform parent;
    private float Timer;
    private float RandomTime;
    public PlayerController _player;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        if(_player.First ==false)
        {
            Timer += 1f * Time.deltaTime;
            // RandomTime starts at 0, so the first cactus appears on the first running frame.
            if (Timer > RandomTime)
            {
                RandomTime = Random.Range(0.7f, 2f);
                GameObject clone = Instantiate(cactus[Random.Range(0, cactus.Length)], parent);
                clone.transform.position = new Vector2(14f, -4.8f);
                Timer = 0;
            }
        }

    }
}
