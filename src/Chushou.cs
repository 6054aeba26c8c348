/*
 * Holds three polygon hit colliders. They are lit one after another by Attack1, Attack2 and
 * Attack3, and each of the later two switches off only the one before it, so that call order
 * matters. collider2ds needs at least three entries.
 */
using UnityEngine;

public class Chushou : MonoBehaviour
{
    public PolygonCollider2D[] collider2ds;
    
    // Start is called before the first frame update
    void Start()
    {
        // All start off, so nothing is hit before Attack1.
        collider2ds[0].enabled = false;
        collider2ds[1].enabled = false;
        collider2ds[2].enabled = false;
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    public void Attack1()
    {
        collider2ds[0].enabled = true;
    }
    public void Attack2()
    {
        collider2ds[0].enabled = false;
        collider2ds[1].enabled = true;
    }
    public void Attack3()
    {
        collider2ds[1].enabled = false;
        collider2ds[2].enabled = true;
    }
    public void DisableAll()
    {
        collider2ds[0].enabled = false;
        collider2ds[1].enabled = false;
        collider2ds[2].enabled = false;
    }
    public void SetActiveFalse()
    {
        gameObject.SetActive(false);
    }
    
}
