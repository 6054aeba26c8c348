/*
 * Activates cxk with a sound once the score passes 3300. It plays a second clip once when the
 * watched PeeshooterHealth drops below 1.
 */
using UnityEngine;

public class kun : MonoBehaviour {
    public GameObject cxk;
    public UII _point;
    private AudioSource _audiosource;
    public AudioClip[] audioClip;
    private bool playonce = true;
    bool IsStart = false;
    public PeeshooterHealth _health;

    void Start()
    {
        cxk.SetActive(false);
        _audiosource = GetComponent<AudioSource>();
    }

    // Update is called once per frame
    void Update()
    {
        // IsStart limits the activation to a single run.
        if (_point.point > 3300f && !IsStart)
        {
            _audiosource.PlayOneShot(audioClip[0]);
            cxk.SetActive(true);
            IsStart = true;
        }

        if(_health.Health < 1 && playonce)
        {
            _audiosource.PlayOneShot(audioClip[1]);
            playonce = false;
        }
    }
}
