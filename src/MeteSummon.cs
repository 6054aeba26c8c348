/*
 * Spawns meteor prefabs under parent once the UII score passes 300, waiting a random 3 or 4
 * seconds between spawns.
 */
using UnityEngine;

public class MeteSummon : MonoBehaviour
{
    public GameObject _Mete;
    private float timer;
    private float RandomTime;
    public UII _point;
    public Transform parent;
    public Eye _eye;
    // Start is called before the first frame update
    void Start()
    {
       
    }

    // Update is called once per frame
    void Update()
    {
        
        timer += 1f * Time.deltaTime;
        if(_point.point > 300)
        {
            Summon();
            // Above 2000, the timer is zeroed every frame after the spawn check, so it never
            // passes RandomTime and spawning stops.
            if(_point.point > 2000)
            {
                timer = 0f;
            }
        }
    }

    private void Summon()
    {
        if (timer > RandomTime)
        {
            RandomTime = Random.Range(3, 5);
            GameObject mete = Instantiate(_Mete,parent);
            // Integer Random.Range gives x from -16 to 3. RandomTime starts at 0, so the first
            // spawn comes almost at once.
            mete.transform.position = new Vector2(Random.Range(-16,4), 8f);
            timer = 0f;
        }
    }
}
