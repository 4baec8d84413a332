// Does the engine's part: builds the objects each scene would hold, calls Start and Update, and presses the buttons by message.
using System;
using System.Linq;
using UnityEngine;

T Add<T>(string name) where T : Component, new() => new GameObject(name).AddComponent<T>();

void Press(Component handler, string message, string button, Func<string> read)
{
    // The button is a fresh object carrying only its name; SendMessage hands it over as the single
    // argument when the handler's method takes one.
    handler.gameObject.SendMessage(message, new GameObject(button));
    // read runs after the send, so the line shows the state the press left.
    Console.WriteLine($"{message} {button}: {read()}");
}

Console.WriteLine("== Menu scene");
var admob = Add<AdmobVNTIS_Interstitial>("admob");
// Tagged before any script receives Start or Update, so a lookup by this tag can find it; the
// driving scene below prints the same component's loaded state.
admob.gameObject.tag = "admob";
var menu = Add<Menu>("Menu");
menu.MainMenuPanel = new GameObject("MainMenuPanel");
menu.AracPanel = new GameObject("AracPanel");
// Starts inactive, so the line after the start press shows whether the press switched the panels.
menu.AracPanel.SetActive(false);
menu.StartCamera = new GameObject("StartCamera");
// The tests expect each link button to open exactly this feed address.
CrossAd.feedText = "https://store.example/developer";
// Start and Update are sent by hand, once each, in the engine's order; the tests expect this
// Update to leave an interstitial loaded.
menu.gameObject.SendMessage("Start");
menu.gameObject.SendMessage("Update");
Console.WriteLine($"Start and Update: advert loaded {admob.isInterstitialLoaded()}");
Press(menu, "MainMenu", "start", () => $"basladi {Menu.basladi}, MainMenuPanel {menu.MainMenuPanel.activeSelf}, AracPanel {menu.AracPanel.activeSelf}, StartCamera {menu.StartCamera.activeSelf}");
foreach (var button in new[] { "rate", "othergames", "reklam1" })
{
    // Cleared before each press, so the printed address can only come from this button.
    Application.openedURL = null;
    Press(menu, "MainMenu", button, () => "opened " + Application.openedURL);
}
Press(menu, "MainMenu", "quit", () => "quit asked " + Application.quitRequested);

Console.WriteLine("== Driving scene");
// Stored before the driving script exists; the tests show 3 vehicles hide the sticker button on
// every third counter, while 1 keeps it shown.
PlayerPrefs.SetInt("toplamArac", 3);
var arac = Add<AracKontrol>("AracKontrol");
arac.MainCamera = Add<AudioSource>("MainCamera").gameObject;
arac.stickerChangeButton = new GameObject("stickerChange");
arac.stickerTextures = new[] { "flames", "stripes", "stars" }.Select(name => new Texture2D { name = name }).ToArray();
arac.stickerMaterial = new Material();
arac.minibusAltMaterial = new Material();
arac.minibusUstMaterial = new Material();
arac.minibusAlt = new Texture2D { name = "minibusAlt" };
arac.minibusUst = new Texture2D { name = "minibusUst" };
string Vehicles() => $"counter {arac.reklamSayac}, sticker button {arac.stickerChangeButton.activeSelf}, car {arac.stickerMaterial.mainTexture.name}, minibus {arac.minibusAltMaterial.mainTexture.name}/{arac.minibusUstMaterial.mainTexture.name}, MobileCoreTamEkran \"{PlayerPrefs.GetString("MobileCoreTamEkran")}\"";
arac.gameObject.SendMessage("Start");
arac.gameObject.SendMessage("Update");
Console.WriteLine($"Start and Update: {Vehicles()}, advert loaded {admob.isInterstitialLoaded()}");
foreach (var button in new[] { "gaz", "fren", "elfreni", "sol", "sag" })
{
    foreach (var message in new[] { "AracTrue", "AracFalse" })
    {
        Press(arac, message, button, () => $"ileri {AracKontrol.ileri}, elfreni {AracKontrol.elfreni}, sol {AracKontrol.sol}");
    }
}
Press(arac, "AracTrue", "carhorn", () => "horn playing " + arac.MainCamera.GetComponent<AudioSource>().isPlaying);
// Each round runs sticker change, Update, then car change; the Update in between gives the car
// change a loaded advert, which the tests expect to be shown when the counter reaches 8.
for (var turn = 0; turn < 8; turn++)
{
    Press(arac, "AracTrue", "stickerChange", Vehicles);
    arac.gameObject.SendMessage("Update");
    Press(arac, "AracTrue", "carChange", Vehicles);
}
Press(arac, "AracTrue", "reset", () => "level asked " + Application.loadedLevel);

Console.WriteLine("== Showroom");
var colours = Add<CarColorChange>("CarColorChange");
colours.Car = Add<Renderer>("Car").gameObject;
colours.TireFL = Add<Renderer>("TireFL").gameObject;
colours.TireFR = Add<Renderer>("TireFR").gameObject;
colours.TireRL = Add<Renderer>("TireRL").gameObject;
colours.TireRR = Add<Renderer>("TireRR").gameObject;
colours.StandardRed = new Texture2D { name = "StandardRed" };
colours.StandardBlue = new Texture2D { name = "StandardBlue" };
colours.TireSilver = new Texture2D { name = "TireSilver" };
colours.TireBlack = new Texture2D { name = "TireBlack" };
// A Renderer's material starts with no texture here, so a tyre not yet coloured prints none
// instead of throwing.
string TextureOf(GameObject o) => o.GetComponent<Renderer>().material.mainTexture?.name ?? "none";
// Body and tyre methods alternate, so each line also shows that one leaves the other's texture in
// place.
foreach (var method in new[] { "Red", "Tire_Silver", "Blue", "Tire_Black" })
{
    colours.gameObject.SendMessage(method);
    var tyres = new[] { colours.TireFL, colours.TireFR, colours.TireRL, colours.TireRR }.Select(TextureOf);
    Console.WriteLine($"{method}: body {TextureOf(colours.Car)}, tyres {string.Join("/", tyres)}");
}
var turntable = Add<RotateObjectAround>("Turntable");
Time.deltaTime = 0.02f;
Input.mouseX = 5;
void Frame(string what, bool down, bool up)
{
    Input.mouseButtonDown = down;
    Input.mouseButtonUp = up;
    turntable.gameObject.SendMessage("Update");
    Console.WriteLine($"Update, {what}, mouse X 5: SensitivityX {turntable.SensitivityX}, angle y {turntable.transform.eulerAngles.y:0.##}");
}
Frame("idle", false, false);
Frame("button down", true, false);
Frame("held", false, false);
// The float is RotateSlider's single argument; the following held frame prints the SensitivityX
// and angle step it leaves.
turntable.gameObject.SendMessage("RotateSlider", 4f);
Frame("held", false, false);
Frame("released", false, true);

Console.WriteLine("== BackToMenu");
var back = Add<BackToMenu>("BackToMenu");
foreach (var method in new[] { "Back", "ToStandard", "ToRacer" })
{
    back.gameObject.SendMessage(method);
    Console.WriteLine($"{method}: level asked \"{Application.loadedLevelName}\"");
}
