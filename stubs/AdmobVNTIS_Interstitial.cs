// Stand-in for the interstitial advert plugin's component: adverts are not rebuilt, one shown is one console line.
using UnityEngine;

public class AdmobVNTIS_Interstitial : MonoBehaviour
{
    bool loaded;
    public int shown;

    public void loadInterstitial()
    {
        loaded = true;
    }

    public bool isInterstitialLoaded()
    {
        return loaded;
    }

    public void displayInterstitial()
    {
        Debug.Log("Interstitial advert shown");
        loaded = false;
        shown++;
    }
}
