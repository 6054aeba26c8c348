using UnityEngine;
using UnityEngine.UI;
public class bossHpBar : MonoBehaviour
{
    // Start is called before the first frame update
    public Image hp;
    public WitherStormHealth heALTH;
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Fill is the health fraction, e.g. 50 of 200 shows a quarter bar. The bar hides once
        // health drops below 1.
        hp.fillAmount = heALTH.Health / heALTH.MaxHealth;
        if (heALTH.Health < 1f)
        {
            gameObject.SetActive(false);
        }
    }
}
