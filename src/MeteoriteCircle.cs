/*
 * Spins the meteor at 720 degrees per second. When it touches an object tagged Ground, it spawns
 * dust and flame at the hit x, plays one of the first two clips and sets Canshake. Four seconds
 * later it destroys the particle object, itself and parentl.
 */
using UnityEngine;

public class MeteoriteCircle : MonoBehaviour {
    public GameObject _partical;
    public Transform Hitposition;
    public GameObject Dust;
    public GameObject parentl;
    public GameObject flame;
    public bool Canshake = false;
    AudioSource audio1;
    public AudioClip[] audioclip;
    // Start is called before the first frame update
    void Start () {
        audio1 = GetComponent<AudioSource>();
    }

    // Update is called once per frame
    void Update () {
        transform.Rotate(0f, 0f, 720f * Time.deltaTime);
    }
    void Particaldestroy() {
        Canshake = false;
        Destroy(_partical);
        Destroy(gameObject);
        Destroy(parentl);
    }

    void OnTriggerEnter2D(Collider2D collision) {
        if (collision.gameObject.tag == "Ground") {
            Instantiate(this.Dust, new Vector2(Hitposition.position.x,-2.1f), Quaternion.identity);
            Instantiate(flame, new Vector3(Hitposition.position.x, -3.7f, -1f), Quaternion.identity);
            // Integer Random.Range(0, 2) picks index 0 or 1, so audioclip needs at least two
            // entries.
            audio1.PlayOneShot(audioclip[Random.Range(0,2)]);
            Canshake = true;
            Invoke("Particaldestroy", 4f);
        }
    }
}
