/*
 * Runs the boss entrance once the score passes 700. On the first such frame it plays the first
 * roar and spawns the particle object. From then on, every frame it sets the boss start flag and
 * fades in the background sprite and the grey material. Above 900 it plays further roars on a
 * randomized timer.
 */
using UnityEngine;

public class BossIntro : MonoBehaviour
{
    public SpriteRenderer BackGround;
    public Material BackGroundGrey;
    public GameObject partical;
    bool nowStart=true;
    public UII _UI;
    public Animator Wither;
    AudioSource audiosource;
    public AudioClip[] roar;
    float roarTimer;
    // Start is called before the first frame update
    void Start()
    {
        BackGround.color = new Color(1f, 1f, 1f, 0f);
        BackGroundGrey.color = new Color(0.3f, 0.3f, 0.3f, 0f);
        audiosource = GetComponent<AudioSource>();
        roarTimer = Time.time;
    }

    // Update is called once per frame
    void Update()
    {
        if (_UI.point > 700f && nowStart==true)
        {
            audiosource.PlayOneShot(roar[0]);
            nowStart = false;
            Instantiate(partical);
        }
        if (_UI.point>700f)
        {
            Wither.SetBool("IsStart", true);
            BackGround.color += new Color(0f, 0f, 0f, 0.3f * Time.deltaTime);
            BackGroundGrey.color += new Color(0f, 0f, 0f, 0.3f * Time.deltaTime);
        }
        // Past 0.4 alpha this takes away the same amount the fade adds, so the grey overlay
        // settles near 0.4 instead of going opaque.
        if(BackGroundGrey.color.a>0.4f)
        {
            BackGroundGrey.color -= new Color(0f, 0f, 0f, 0.3f * Time.deltaTime);
        }
        if (_UI.point > 900f && roarTimer + Random.Range(5, 9) < Time.time)
        {
            roarTimer = Time.time;
            // Integer Random.Range(1, 3) picks roar[1] or roar[2], never roar[0].
            audiosource.PlayOneShot(roar[Random.Range(1, 3)]);
        }
    }
}
