using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Score rises at 20 points a second after the intro and shows truncated to an integer.
/// </summary>
public class UII : MonoBehaviour {
    Text _text;
    public float point;
    public PlayerController first;

    // Start is called before the first frame update
    void Start () {
        _text = GetComponent<Text>();
    }

    // Update is called once per frame
    void Update () {
        if (!first.First) {
            point += 20f * Time.deltaTime;
            // Cast truncates, e.g. 12.9 displays as 12.
            _text.text = "HI " + (int) point;
        }
    }
}
