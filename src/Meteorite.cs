using UnityEngine;

/// <summary>
/// Falls at 2 units/s, then after 2 s adds 40 units/s for 42 in total.
/// </summary>
public class Meteorite : MonoBehaviour {
    bool canSpeedUp = false;
    float SpeedUpDelay = 2f;
    float StartTime;

    // Start is called before the first frame update
    void Start () {
        StartTime = Time.time;
    }

    // Update is called once per frame
    void Update () {
        if (SpeedUpDelay + StartTime < Time.time) {
            canSpeedUp = true;
        }
        transform.Translate(0f, -2f * Time.deltaTime, 0f);
        if (canSpeedUp) {
            SpeedUp();
        }
    }

    void SpeedUp() {
        transform.Translate(0f, -40f * Time.deltaTime, 0f);
    }
}
