/*
 * Spins a falling skull. When it touches Ground, it spawns dust and flame at its x and raises
 * Canshake and IsSound. One second later it destroys the particle object, itself and parentl.
 */
using UnityEngine;

public class WitherHead : MonoBehaviour {
    public GameObject _partical;
    Transform Hitposition;
    public GameObject Dust;
    public GameObject parentl;
    public GameObject flame;
    public bool Canshake = false;
    public bool IsSound =false;
    // Start is called before the first frame update
    void Start () {

    }

    // Update is called once per frame
    void Update () {

        transform.Rotate(0f, 0f, 720f * Time.deltaTime);
        // IsSound is reset in every Update, so it is true only briefly after a ground contact.
        // HitSound polls it.
        IsSound = false;
    }

    void Particaldestroy () {
        Canshake = false;
        Destroy(_partical);
        Destroy(gameObject);
        Destroy(parentl);

    }

    void OnTriggerEnter2D (Collider2D collision) {

        if (collision.gameObject.tag == "Ground") {
            Hitposition = transform;
            Instantiate(this.Dust,new Vector2(Hitposition.position.x,-3.7f), Quaternion.identity);

            Instantiate(flame, new Vector3(Hitposition.position.x,-3.7f,-1f), Quaternion.identity);
            Canshake = true;
            Invoke("Particaldestroy", 1f);
            IsSound = true;
          
        }
    }
}
