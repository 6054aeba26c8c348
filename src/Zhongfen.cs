using UnityEngine;

public class Zhongfen : MonoBehaviour
{
    public GameObject zhongfen;
    public GameObject kunkun;
    PeeshooterHealth health;
    bool once;
    // Start is called before the first frame update
    void Start()
    {
        health = kunkun.GetComponent<PeeshooterHealth>();
    }

    // Update is called once per frame
    void Update()
    {
        // The once flag makes the pickup jump to the boss's spot a single time, on the first frame
        // health drops below zero.
        if(health.Health < 0f && !once)
        {
            once = true;    
            transform.position = kunkun.transform.position;
        }
    }
    private void OnCollisionEnter2D(Collision2D collision)
    {
        // Only the Player tag triggers the head effect; the pickup is then destroyed.
        if(collision.gameObject.tag == "Player"){
            zhongfen.SetActive(true);
            Destroy(this.gameObject);
        }
    }
}
