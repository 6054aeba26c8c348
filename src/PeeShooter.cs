using UnityEngine;

public class PeeShooter : MonoBehaviour
{
    public GameObject bullet;
    // Start is called before the first frame update
    void Start()
    {
        // Fires once a second, starting after 1 s.
        InvokeRepeating("Shoot",1,1);
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    private void Shoot()
    {
        // Prefab is repositioned so the copy spawns at this shooter.
        bullet.transform.position = transform.position;
        Instantiate(bullet);
    }
}
