using UnityEngine;

public class PeeBullet : MonoBehaviour
{
    public float FlySpeed;
    // Start is called before the first frame update
    void Start()
    {
        // Lifetime caps at 3 s so missed shots clean up.
        Destroy(gameObject,3f);
    }

    // Update is called once per frame
    void Update()
    {
        // Moves along its local x; a negative FlySpeed flies left.
        transform.Translate(FlySpeed*Time.deltaTime,0f,0f);
    }
}
