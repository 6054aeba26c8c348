/*
 * Shows the player's health as two bars, one set directly and one that eases toward it. It also
 * controls the UIS objects: all are hidden at start, entries 0–3 are shown once play begins, and
 * entries 4–6 are shown when health drops below 1. ThrowCoin revives the player at health 10,
 * resets time scale, counts the coin and hides entries 4–6 again.
 */
using UnityEngine;
using UnityEngine.UI;

public class UImanager : MonoBehaviour
{
    private PlayerController _playerhealth;
    public Image _barinside;
    public Image _barfade;
    public GameObject[] UIS;
    public GameObject ResetButton;
    public float CoinCount;


    void Start()
    {
        _playerhealth = GameObject.FindGameObjectWithTag("Player").GetComponent<PlayerController>();
        for (int i = 0; i < UIS.Length; i++)
        {
            UIS[i].SetActive(false);
        }
    }

    void Update()
    {
        // fillAmount is Health * 0.1, so health 10 fills the bar and health 4 fills 0.4.
        _barinside.fillAmount = _playerhealth.Health * 0.1f;
        _barfade.fillAmount = Mathf.Lerp(_barfade.fillAmount, _playerhealth.Health * 0.1f, 1.2f * Time.deltaTime);
        if (!_playerhealth.First)
        {
            // Entries up to index 6 are used, so UIS needs at least seven objects.
            for (int i = 0; i <= 3; i++)
            {
                UIS[i].SetActive(true);
            }
            if (_playerhealth.Health < 1)
            {
                UIS[4].SetActive(true);
                UIS[5].SetActive(true);
                UIS[6].SetActive(true);
            }
        }
    }
    public void ThrowCoin()
    {
        Time.timeScale = 1f;
        _playerhealth.Health = 10;
        CoinCount++;
        UIS[4].SetActive(false);
        UIS[5].SetActive(false);
        UIS[6].SetActive(false);
    }
}
