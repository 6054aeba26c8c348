using UnityEngine;

public class Mountains : MonoBehaviour
{
    public PlayerController _player;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Rises into view after the intro and clamps at y -2.8.
        if (!_player.First) {

            transform.Translate(0f, 4.5f * Time.deltaTime, 0f);
            if(transform.position.y > -2.8)
            {
                transform.position = new Vector2(transform.position.x, -2.8f);
            }
        }
        transform.Translate(-0.5f * Time.deltaTime, 0f, 0f);
        // Wraps from -43 to 5 to loop the backdrop.
        if (transform.position.x < -43f) {

            transform.position = new Vector2(5f, transform.position.y);
        }
    }
}
