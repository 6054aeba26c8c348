using UnityEngine;

public class HitSound : MonoBehaviour
{
    // Start is called before the first frame update
    private AudioSource _audiosource;
    public AudioClip[] _audioclip;
    WitherHead _wither;
    private float timer;
    void Start()
    {
        _audiosource = GetComponent<AudioSource>();
        timer = Time.time;
    }

    // Update is called once per frame
    void Update()
    {
        // Looked up every frame, so a WitherHead-tagged object must exist or this throws.
        _wither = GameObject.FindGameObjectWithTag("WitherHead").GetComponent<WitherHead>();
        if (_wither.IsSound && Time.time > timer + 0.1f)
        {
            // Range(0, 2) picks only clip 0 or 1; the array needs at least two entries.
            _audiosource.PlayOneShot(_audioclip[Random.Range(0, 2)]);
            timer = Time.time;
        }
    }
}
