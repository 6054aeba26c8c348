using UnityEngine;

/// <summary>
/// Destroys this object FadeTime seconds after Start; zero or negative means the first frame that
/// passes.
/// </summary>
public class SelfDestroy : MonoBehaviour {
    float timer;
    public float FadeTime;
    // Start is called before the first frame update
    void Start () {
        timer = Time.time;
    }

    // Update is called once per frame
    void Update () {
        if (timer + FadeTime < Time.time) {
            Destroy(gameObject);
        }
    }
}
