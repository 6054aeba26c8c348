/*
 * Reuses a single chushou object rather than creating new ones. Above a score of 2950, while boss
 * health is positive, it moves the object to a random local x and activates it every 4 or 5
 * seconds. At or below 2950 it keeps the object inactive.
 */
using UnityEngine;

public class ChushouPool : MonoBehaviour
{
    public GameObject chushou;
    private float timer;
    private float Randomtimer;
    public UII _point;
    public WitherStormHealth Whp;
    // Start is called before the first frame update
    void Start()
    {
        chushou.SetActive(false);
        timer = Time.time;
        Randomtimer = Random.Range(4, 6);
    }

    // Update is called once per frame
    void Update()
    {
        if(_point.point>2950f)
        {
            if (Time.time > timer + Randomtimer&&Whp.Health>0f)
            {
                // Integer ranges exclude the maximum: the gap is 4 or 5 seconds, and the x below
                // is -2 to 12.
                Randomtimer = Random.Range(4, 6);
                timer = Time.time;
                chushou.transform.localPosition = new Vector3(Random.Range(-2, 13), 0.8f, 3f);
                chushou.gameObject.SetActive(true);
            }
        }
        else

        {
            chushou.SetActive(false);
        }
    }
}
