/*
 * Points the gun along the joystick direction every frame. While the joystick is held, the player
 * has started and the player has health left, it shows a muzzle-flash sprite and jitters the gun's
 * local position.
 */
using UnityEngine;

public class GunLogic : MonoBehaviour {

    Vector3 mousePositionWorld;

    [HideInInspector]
    public Vector3 dir;
    public SpriteRenderer Fire;
    private float FireShakeTimer;
    private PlayerController _player;
    public Handler handleInput;

    void Start()
    {
        FireShakeTimer = Time.time;
        _player = GameObject.FindGameObjectWithTag("Player").GetComponent<PlayerController>();
        Fire.enabled = false;
    }

    // Update is called once per frame
    void Update()
    {
        if (!_player.First && _player.Health > 0) {
            FireAnimation();
            FireShake();

        }
        // The x scale is forced to -2 every frame, before the rotation is set from the joystick.
        transform.localScale = new Vector3(-2f, 2f, 2f);

        transform.right = handleInput.InputImport;

    }
    void FireAnimation()
    {
        if (handleInput.isDrag) {
            Fire.enabled = true;
            return;
        }
        Fire.enabled = false;
    }

    void FireShake()
    {
        // The gun is moved at most once every 0.05 s, to a random local offset of 0–0.4 on x and
        // 0–0.3 on y.
        if (handleInput.isDrag && Time.time > FireShakeTimer + 0.05f) {
            FireShakeTimer = Time.time;
            transform.localPosition = new Vector3(Random.Range(0f, 0.4f), Random.Range(0, 0.3f), 0);
        }
    }
}
