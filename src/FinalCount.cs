using UnityEngine;
using UnityEngine.UI;

public class FinalCount : MonoBehaviour {
    // Start is called before the first frame update
    Text text;
    public UImanager Uii;

    void Start()
    {
        text = gameObject.GetComponent<Text>();
    }

    // Update is called once per frame
    void Update()
    {
        // Redrawn every frame from UImanager.CoinCount, so it tracks coins without events.
        text.text = "已投币：" + Uii.CoinCount;
    }
}
