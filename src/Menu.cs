/*
 * Handles main menu buttons by name. start shows an interstitial if one is loaded, sets the static
 * basladi flag, and swaps the menu panel and start camera for the vehicle panel. rate, othergames
 * and reklam1 each open the URL in CrossAd.feedText, and quit exits. Update requests an
 * interstitial whenever none is loaded.
 */
using UnityEngine;
public class Menu : MonoBehaviour
{
    private AdmobVNTIS_Interstitial adInterstitial;
    public GameObject MainMenuPanel;
    public GameObject AracPanel;
    public GameObject StartCamera;
    public static bool basladi = false;
    void Awake()
    {

   }

    void Start () 
    {

        adInterstitial = GameObject.FindGameObjectWithTag("admob").GetComponent<AdmobVNTIS_Interstitial>();
   
    }

    void Update()
    {

        if (!adInterstitial.isInterstitialLoaded())
        {
            adInterstitial.loadInterstitial();
        }
    }

    void MainMenu(GameObject g)
    {
        switch (g.name)
        {
            case "start":
                if (adInterstitial.isInterstitialLoaded())
                {
                    adInterstitial.displayInterstitial();
                }
                    // Runs whether or not an ad was shown, so the game starts even with no
                    // interstitial loaded.
                    basladi = true;
                    MainMenuPanel.gameObject.SetActive(false);
                    AracPanel.gameObject.SetActive(true);
                    StartCamera.gameObject.SetActive(false);
                break;

            case "rate":
                Application.OpenURL(CrossAd.feedText);
                break;
            case "othergames":
                Application.OpenURL(CrossAd.feedText);
                break;
            case "reklam1":
                Application.OpenURL(CrossAd.feedText);
                break;
            case "quit":
                Application.Quit();
                break;
        }
	}
}
