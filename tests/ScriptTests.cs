using System;
using System.Linq;
using UnityEngine;
using Xunit;

// The engine's stand-in keeps static state, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class ScriptTests
{
    static readonly string[] Colours = { "Black", "Blue", "Gray", "Green", "LightBlue", "Orange", "Pink", "Purple", "Red", "White", "Yellow" };
    readonly AdmobVNTIS_Interstitial admob = Add<AdmobVNTIS_Interstitial>("admob");

    public ScriptTests()
    {
        admob.gameObject.tag = "admob";
    }

    static T Add<T>(string name) where T : Component, new() => new GameObject(name).AddComponent<T>();

    static void Press(Component handler, string message, string button) => handler.gameObject.SendMessage(message, new GameObject(button));

    static Texture TextureOf(GameObject o) => o.GetComponent<Renderer>().material.mainTexture;

    static CarColorChange Showroom()
    {
        var change = Add<CarColorChange>("showroom");
        change.Car = Add<Renderer>("Car").gameObject;
        change.TireFL = Add<Renderer>("TireFL").gameObject;
        change.TireFR = Add<Renderer>("TireFR").gameObject;
        change.TireRL = Add<Renderer>("TireRL").gameObject;
        change.TireRR = Add<Renderer>("TireRR").gameObject;
        foreach (var colour in Colours)
        {
            // Fills StandardBlack, StandardBlue and so on by reflection; GetField gives null for a
            // missing field and SetValue on that throws, so the list must match the script's field
            // names.
            typeof(CarColorChange).GetField("Standard" + colour).SetValue(change, new Texture2D { name = colour });
        }
        change.TireSilver = new Texture2D { name = "silver" };
        change.TireBlack = new Texture2D { name = "black" };
        return change;
    }

    // The driving scene, with toplamArac stored as the scene's vehicle switcher would.
    static AracKontrol Driving(int toplamArac)
    {
        // Stored before Start is sent, so the value is already there when the script runs.
        PlayerPrefs.SetInt("toplamArac", toplamArac);
        var arac = Add<AracKontrol>("AracKontrol");
        arac.MainCamera = Add<AudioSource>("MainCamera").gameObject;
        arac.stickerChangeButton = new GameObject("stickerChange");
        // Five stickers, indices 0 to 4, so the sticker test can reach index 4 and then see the
        // wrap to 0.
        arac.stickerTextures = Enumerable.Range(0, 5).Select(i => new Texture2D { name = "sticker" + i }).ToArray();
        arac.stickerMaterial = new Material();
        arac.minibusAltMaterial = new Material();
        arac.minibusUstMaterial = new Material();
        arac.minibusAlt = new Texture2D();
        arac.minibusUst = new Texture2D();
        // Tests begin from the state Start leaves: reklamSayac 1 and both sticker counters 0, as
        // the start test pins down.
        arac.gameObject.SendMessage("Start");
        return arac;
    }

    [Fact]
    public void BackToMenuLoadsEachScene()
    {
        var back = Add<BackToMenu>("back");
        foreach (var (method, scene) in new[] { ("Back", "Menu"), ("ToStandard", "Presentation - Standard"), ("ToRacer", "Presentation - Racer") })
        {
            back.gameObject.SendMessage(method);
            Assert.Equal(scene, Application.loadedLevelName);
        }
    }

    [Fact]
    public void EachBodyColourPutsItsTextureOnTheCar()
    {
        var change = Showroom();
        foreach (var colour in Colours)
        {
            change.gameObject.SendMessage(colour);
            Assert.Equal(colour, TextureOf(change.Car).name);
        }
    }

    [Fact]
    public void TyreTexturesGoOnAllFourTyresAndLeaveTheBody()
    {
        var change = Showroom();
        // Red first gives the body a known texture, so the loop can check that the tyre methods
        // leave it.
        change.gameObject.SendMessage("Red");
        foreach (var (method, texture) in new[] { ("Tire_Silver", change.TireSilver), ("Tire_Black", change.TireBlack) })
        {
            change.gameObject.SendMessage(method);
            Assert.All(new[] { change.TireFL, change.TireFR, change.TireRL, change.TireRR }, tyre => Assert.Same(texture, TextureOf(tyre)));
            Assert.Same(change.StandardRed, TextureOf(change.Car));
        }
    }

    [Fact]
    public void TurntableSpinsIdleAndFollowsTheMouseWhileHeld()
    {
        var turntable = Add<RotateObjectAround>("turntable");
        // With a 0.5 s frame and mouse X 3, the angle from 0 steps -7.5 idle, -6 on the down frame
        // and on a held frame, -3 once RotateSlider(1) has run, and -7.5 again on release; exact
        // float equality holds because each of these values is exact in binary.
        Time.deltaTime = 0.5f;
        Input.mouseX = 3;
        void Frame(bool down, bool up, float angle)
        {
            Input.mouseButtonDown = down;
            Input.mouseButtonUp = up;
            turntable.gameObject.SendMessage("Update");
            Assert.Equal(angle, turntable.transform.eulerAngles.y);
        }
        Frame(false, false, -7.5f);
        Frame(true, false, -13.5f);
        Frame(false, false, -19.5f);
        turntable.gameObject.SendMessage("RotateSlider", 1f);
        Frame(false, false, -22.5f);
        Frame(false, true, -30f);
    }

    [Fact]
    public void StartButtonShowsALoadedAdvertAndSwitchesPanelsWithOrWithout()
    {
        var menu = Add<Menu>("menu");
        menu.MainMenuPanel = new GameObject("MainMenuPanel");
        menu.AracPanel = new GameObject("AracPanel");
        menu.StartCamera = new GameObject("StartCamera");
        menu.gameObject.SendMessage("Start");
        menu.gameObject.SendMessage("Update");
        Assert.True(admob.isInterstitialLoaded());
        // The second press finds no advert loaded.
        for (var press = 0; press < 2; press++)
        {
            // The flag and panels are put back before each press, so the second press's asserts
            // measure that press alone.
            Menu.basladi = false;
            menu.MainMenuPanel.SetActive(true);
            menu.AracPanel.SetActive(false);
            menu.StartCamera.SetActive(true);
            Press(menu, "MainMenu", "start");
            // shown stays 1: the first press shows the loaded advert and the second finds none,
            // yet the panels switch both times.
            Assert.Equal(1, admob.shown);
            Assert.True(Menu.basladi);
            Assert.False(menu.MainMenuPanel.activeSelf);
            Assert.True(menu.AracPanel.activeSelf);
            Assert.False(menu.StartCamera.activeSelf);
        }
    }

    [Fact]
    public void LinkButtonsOpenTheFeedAndQuitQuits()
    {
        var menu = Add<Menu>("menu");
        CrossAd.feedText = "market://details?id=feed";
        foreach (var button in new[] { "rate", "othergames", "reklam1" })
        {
            Application.openedURL = null;
            Press(menu, "MainMenu", button);
            Assert.Equal(CrossAd.feedText, Application.openedURL);
        }
        Press(menu, "MainMenu", "quit");
        Assert.True(Application.quitRequested);
    }

    [Fact]
    public void DrivingButtonsSetAndReleaseTheControls()
    {
        var arac = Driving(3);
        // Each entry is a button, a read of the static it drives, and the value expected while it
        // is pressed; release should bring that value back to 0.
        var controls = new (string, Func<float>, float)[]
        {
            ("gaz", () => AracKontrol.ileri, 1), ("fren", () => AracKontrol.ileri, -1), ("elfreni", () => AracKontrol.elfreni, 1),
            ("sol", () => AracKontrol.sol, -1), ("sag", () => AracKontrol.sol, 1),
        };
        foreach (var (button, value, pressed) in controls)
        {
            Press(arac, "AracTrue", button);
            Assert.Equal(pressed, value());
            Press(arac, "AracFalse", button);
            Assert.Equal(0, value());
        }
        Press(arac, "AracTrue", "carhorn");
        Assert.True(arac.MainCamera.GetComponent<AudioSource>().isPlaying);
        // Set to -1 first, so reading 0 proves the reset press asked for level 0.
        Application.loadedLevel = -1;
        Press(arac, "AracTrue", "reset");
        Assert.Equal(0, Application.loadedLevel);
    }

    [Fact]
    public void DrivingStartClearsStateAndSetsTexturesAndUpdateLoadsAnAdvert()
    {
        var arac = Driving(3);
        // Moves the counters off their start values, so the second Start shows that it clears
        // them.
        Press(arac, "AracTrue", "stickerChange");
        Press(arac, "AracTrue", "carChange");
        Press(arac, "AracTrue", "stickerChange");
        arac.gameObject.SendMessage("Start");
        Assert.False(AracKontrol.aracDegis);
        Assert.Equal((1, 0, 0), (arac.reklamSayac, arac.stickerSayac, arac.minibusStickerSayac));
        Assert.Same(arac.minibusAlt, arac.minibusAltMaterial.mainTexture);
        Assert.Same(arac.minibusUst, arac.minibusUstMaterial.mainTexture);
        Assert.Same(arac.stickerTextures[0], arac.stickerMaterial.mainTexture);
        // Start alone leaves this test's advert unloaded; the Update after it loads one.
        Assert.False(admob.isInterstitialLoaded());
        arac.gameObject.SendMessage("Update");
        Assert.True(admob.isInterstitialLoaded());
    }

    [Fact]
    public void CarChangeShowsTheStickerButtonOnTwoTurnsInThreeAndALoadedAdvertEveryFourth()
    {
        var arac = Driving(3);
        // Start leaves reklamSayac at 1 and each car change adds one, so the loop sees counters 2
        // to 8.
        for (var counter = 2; counter <= 8; counter++)
        {
            // No advert is loaded for the 4th counter, so only the 8th shows one.
            if (counter > 4)
            {
                arac.gameObject.SendMessage("Update");
            }
            AracKontrol.aracDegis = false;
            Press(arac, "AracTrue", "carChange");
            Assert.Equal(counter, arac.reklamSayac);
            Assert.True(AracKontrol.aracDegis);
            // With 3 vehicles the button is shown at 2, hidden at 3, shown at 4 and 5, hidden at
            // 6, and shown at 7 and 8.
            Assert.Equal(counter % 3 != 0, arac.stickerChangeButton.activeSelf);
            // counter / 8 is 0 for counters 2 to 7 and 1 at 8, so exactly one advert is shown, on
            // the last press.
            Assert.Equal(counter / 8, admob.shown);
        }
    }

    [Fact]
    public void WithOneVehicleTheButtonAlwaysShowsAndOnlyTheCarStickerMoves()
    {
        var arac = Driving(1);
        for (var counter = 2; counter <= 4; counter++)
        {
            // Hidden before each press, so finding it shown proves the car change showed it.
            arac.stickerChangeButton.SetActive(false);
            Press(arac, "AracTrue", "carChange");
            Assert.True(arac.stickerChangeButton.activeSelf);
            Press(arac, "AracTrue", "stickerChange");
            // With one vehicle, only the car's counter moves, reaching 1, 2 and 3 across the loop
            // while the minibus counter stays 0.
            Assert.Equal((counter - 1, 0), (arac.stickerSayac, arac.minibusStickerSayac));
        }
    }

    [Fact]
    public void StickerChangeMovesTheVehicleWhoseTurnItIsWrappingAndFlaggingEveryFourthIndex()
    {
        var arac = Driving(3);
        var car = new[] { arac.stickerMaterial };
        var minibus = new[] { arac.minibusAltMaterial, arac.minibusUstMaterial };
        // Counter 1 is the car's turn, 2 the minibus's, 3 neither's.
        foreach (var (turn, other) in new[] { (car, minibus), (minibus, car) })
        {
            var untouched = other.Select(material => material.mainTexture).ToArray();
            // Five presses walk indices 1, 2, 3 and 4, then wrap to 0; indices 4 and 0 are
            // expected to store MobileCoreTamEkran as true.
            foreach (var index in new[] { 1, 2, 3, 4, 0 })
            {
                // Cleared before each press, so a true can only come from this press.
                PlayerPrefs.SetString("MobileCoreTamEkran", "");
                Press(arac, "AracTrue", "stickerChange");
                Assert.All(turn, material => Assert.Same(arac.stickerTextures[index], material.mainTexture));
                Assert.Equal(untouched, other.Select(material => material.mainTexture));
                Assert.Equal(index % 4 == 0 ? "true" : "", PlayerPrefs.GetString("MobileCoreTamEkran"));
            }
            // Moves the counter from 1 to 2, giving the turn to the minibus; the second round
            // moves it to 3.
            Press(arac, "AracTrue", "carChange");
        }
        // At counter 3 it is neither vehicle's turn, so both sticker counters, already wrapped to
        // 0, stay there.
        Press(arac, "AracTrue", "stickerChange");
        Assert.Equal((0, 0), (arac.stickerSayac, arac.minibusStickerSayac));
    }
}
