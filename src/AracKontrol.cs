/*
 * Turns presses and releases of named UI buttons into vehicle input values and appearance changes.
 * AracTrue and AracFalse branch on the object's name. Driving buttons set the static ileri,
 * elfreni and sol fields to 1 or -1 on press and back to 0 on release. carChange and stickerChange
 * advance counters that decide when the sticker button shows, which materials get the next sticker
 * texture, and when an interstitial is shown. Update requests an interstitial whenever none is
 * loaded, which needs Start to have found the object tagged admob first.
 */
using UnityEngine;

public class AracKontrol : MonoBehaviour
{

    private AdmobVNTIS_Interstitial adInterstitial;

    /// <summary>
    /// Static so any script can read the current input without a reference to this component.
    /// </summary>
    public static float ileri=0;
    public static float elfreni=0;
    public static float sol = 0;

    public GameObject MainCamera;
    public GameObject stickerChangeButton;
    /// <summary>
    /// Set true on each carChange; only Start clears it here.
    /// </summary>
    public static bool aracDegis;
    public int reklamSayac;
    public int stickerSayac;
    public int minibusStickerSayac;

    public Texture2D [] stickerTextures;

    public Material stickerMaterial;
    public Material minibusAltMaterial;
    public Material minibusUstMaterial;

    public Texture2D minibusAlt;
    public Texture2D minibusUst;

    void Start()
    {
        adInterstitial = GameObject.FindGameObjectWithTag("admob").GetComponent<AdmobVNTIS_Interstitial>();

        // Statics outlive Application.LoadLevel, so without this the reset button would carry
        // aracDegis into the reloaded scene.
        aracDegis = false;
        reklamSayac = 1;
        stickerSayac = 0;
        minibusStickerSayac = 0;

        minibusAltMaterial.mainTexture = minibusAlt;
        minibusUstMaterial.mainTexture = minibusUst;

        // stickerTextures needs at least one element; index 0 is applied first.
        stickerMaterial.mainTexture = stickerTextures[stickerSayac];

    }

    void Update()
    {
        if (!adInterstitial.isInterstitialLoaded())
        {
            adInterstitial.loadInterstitial();
        }
    }

    void AracTrue(GameObject g)
    {
        switch (g.name)
        {
            case "gaz":
                ileri = 1f;
                break;
            case "fren":
                ileri = -1f;
                break;
            case "elfreni":
                elfreni = 1f;
                break;
            case "carhorn":
                MainCamera.GetComponent<AudioSource>().Play();
                break;
            case "reset":
                Application.LoadLevel(0);
                break;
            
            case "sol":
                sol = -1f;
                break;
            case "sag":
                sol = 1f;
                break;
            case "carChange":

                reklamSayac++;
                aracDegis = true;

                // toplamArac must be nonzero, since integer modulo by zero throws. With toplamArac
                // = 3, counter values 2, 4, 5, 7 and 8 show the button, and 3 and 6 hide it.
                if( (reklamSayac - 1) % PlayerPrefs.GetInt("toplamArac") ==0 || (reklamSayac-2)% PlayerPrefs.GetInt("toplamArac") ==0)
                {
                    NGUITools.SetActive(stickerChangeButton, true);
                }
                else
                {
                    NGUITools.SetActive(stickerChangeButton, false);
                }

                // The counter starts at 1, so the first chance is the third carChange (counter 4),
                // then every fourth press after that, and only when an ad is already loaded.
                if (reklamSayac % 4 == 0 && adInterstitial.isInterstitialLoaded())
                {
                    adInterstitial.displayInterstitial();
                }
                break;

            case "stickerChange":

                // The same two residues as above pick which materials to retexture; when neither
                // holds, the press does nothing.
                if((reklamSayac - 1) % PlayerPrefs.GetInt("toplamArac") == 0)
                {
                    // Wraps after the last texture: with 5 textures the index runs 0, 1, 2, 3, 4,
                    // 0.
                    if (stickerSayac == stickerTextures.Length - 1)
                    {
                        stickerSayac = 0;
                        stickerMaterial.mainTexture = stickerTextures[stickerSayac];
                    }
                    else
                    {
                        stickerSayac++;
                        stickerMaterial.mainTexture = stickerTextures[stickerSayac];
                        Debug.Log(stickerSayac);
                    }

                    // True at indices 0, 4, 8 and so on, including right after a wrap to 0.
                    if (stickerSayac % 4 == 0)
                    {
                        PlayerPrefs.SetString("MobileCoreTamEkran", "true");
                        Debug.Log("rekk");
                    }
                }

                else if((reklamSayac-2)% PlayerPrefs.GetInt("toplamArac") == 0)
                {
                    if (minibusStickerSayac == stickerTextures.Length - 1)
                    {
                        minibusStickerSayac = 0;

                        // Both minibus materials take the same texture from the shared sticker
                        // array, replacing minibusAlt and minibusUst set in Start.
                        minibusAltMaterial.mainTexture = stickerTextures[minibusStickerSayac];
                        minibusUstMaterial.mainTexture = stickerTextures[minibusStickerSayac];
                    }
                    else
                    {
                        minibusStickerSayac++;
                        minibusAltMaterial.mainTexture = stickerTextures[minibusStickerSayac];
                        minibusUstMaterial.mainTexture = stickerTextures[minibusStickerSayac];
                    
                    }

                    if(minibusStickerSayac % 4 == 0)
                    {
                        PlayerPrefs.SetString("MobileCoreTamEkran", "true");
                        Debug.Log("rekk");
                    }


                }
                break;
        }
    }

    /// <summary>
    /// Release counterpart of AracTrue: only held controls return to 0; carhorn, reset and the
    /// change buttons have no release case.
    /// </summary>
    void AracFalse(GameObject g)
    {
        switch (g.name)
        {
            case "gaz":
                ileri=0f;
            break;
            case "fren":
                ileri = 0f;
                break;
            case "elfreni":
                elfreni = 0f;
                break;
            case "sol":
                // -0f compares equal to 0f, so this matches releasing sag.
                sol = -0f;
                break;
            case "sag":
                sol = 0f;
                break;
        }
    }
}
