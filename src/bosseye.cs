using UnityEngine;

public class bosseye : MonoBehaviour
{
    public GameObject _eye;
    public UII _UI;
    bool SummonBoss;
    // Start is called before the first frame update
    void Start()
    {
        SummonBoss = true;
    }

    // Update is called once per frame
    void Update()
    {
        if(_UI.point>1800f&&SummonBoss==true)
        {
            // The flag is cleared first, so the eye spawns only once after the score passes 1800.
            SummonBoss = false;
            GameObject eye = Instantiate(_eye);
            eye.transform.position=new Vector2(15f, 30f);


        }
    }
}
