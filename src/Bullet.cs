using UnityEngine;

/// <summary>
/// Moves along its local x axis each frame and destroys its own GameObject three seconds after
/// Start.
/// </summary>
public class Bullet : MonoBehaviour
{
    public float bulletspeed;


    void Start()
    {
        //after 3seconds destroy the bullet
        Invoke("SelfDestroy", 3f);

    }


    void Update()
    {
        transform.Translate(bulletspeed * Time.deltaTime, 0, 0);//every frame move the bullet forward
    }

    /// <summary>
    /// Called by name through Invoke, so renaming this method breaks the timed destroy.
    /// </summary>
    void SelfDestroy()
    {
        Destroy(gameObject);


    }
}
