using UnityEngine;

public class zhongfenOnhead : MonoBehaviour
{
    AudioSource _audiosource;
    public AudioClip[] clip;
    public bool ShootBasketball;
    // Start is called before the first frame update
    void Start()
    {
        _audiosource = GetComponent<AudioSource>();
        // Plays the first clip on activation, so clip needs at least one entry.
        _audiosource.PlayOneShot(clip[0]);
        ShootBasketball = true;
    }
    // Update is called once per frame
    void Update()
    {
       
    }
}
