/*
 * Draws and runs every screen of the game's immediate-mode GUI: main menu, motorbike selection,
 * play HUD, pause, game over, the prop shop with its buy dialog, and the diamond shop. All layout
 * is written in a 480×800 reference space in the constructor. Start scales it once to the real
 * screen and then spawns the selection camera state. Update records touch and mouse presses into
 * the static touchDownPosition and touchUpPosition. OnGUI then switches on GameData.gameState,
 * draws the current screen and hit-tests the release point against its buttons, and a hit changes
 * the state or calls into GameData, the Moto component or the U3DCallAndroid payment methods.
 * PaySuccess and AddPointsByAD take string results back in and credit diamonds.
 */
using System;
using UnityEngine;
/// <summary>
/// A MonoBehaviour, so Unity calls Start once, Update once per frame and OnGUI one or more times
/// per frame. Every screen shares the same rect fields, and the adjust methods rescale them in
/// place.
/// </summary>
public class GameGUI : MonoBehaviour {
    /// <summary>
    /// Moto component of the bike being played; reassigned by goToGamePlay each time a new run
    /// begins, and read by the HUD and game-over screens.
    /// </summary>
    public Moto playerJs;
    /// <summary>
    /// Horizontal factor from the 480-wide reference layout to the real screen, set in Start as
    /// Screen.width / 480; for a 1080-wide screen it is 2.25.
    /// </summary>
    public float scaleX;
    /// <summary>
    /// Vertical factor from the 800-high reference layout, Screen.height / 800; for 1920 pixels it
    /// is 2.4. Several dashboard elements use it on both axes so they keep their proportions.
    /// </summary>
    public float scaleY;
    public GUISkin myGuiSkin;
    private GameGUIEN gameGuiEn;
    /// <summary>
    /// Bike prefabs indexed 0 to 3 by the selection arrows, motoPrices and GameData.indexMoto; the
    /// wrap-around in the selection screen assumes exactly four entries.
    /// </summary>
    public GameObject[] motos;
    /// <summary>
    /// Which prop the buy dialog sells: 1, 2 or 3, set by the shop's buy buttons and read by the
    /// description switch and buyProps.
    /// </summary>
    private int buyIndex;
    private Camera selectMotoCamera;
    private Camera gameCamera;
    private GameObject selectedShowMoto;
    /// <summary>
    /// Index of the bike shown on the selection screen; it is only written to GameData.indexMoto
    /// once the player starts with an unlocked bike.
    /// </summary>
    private int selectedMotoIndex;
    private GameObject playMoto;
    private ShowMessage showMessage;
    private bool isZhCN;
    /// <summary>
    /// Screen that opened the diamond shop. closeShop goes straight into play when it is GameMenu
    /// and back to the menu otherwise.
    /// </summary>
    private GAMESTATE shopFromPage;
    /// <summary>
    /// Screen position of the current press in GUI coordinates (origin top-left), used to draw
    /// buttons as pressed; reset to (0,0) on release.
    /// </summary>
    public static Vector2 touchDownPosition = Vector2.zero;
    /// <summary>
    /// Screen position of the last release. The first button whose rect contains it acts and zeroes
    /// it through inButtonRect, so one release triggers at most one button.
    /// </summary>
    public static Vector2 touchUpPosition = Vector2.zero;
    /// <summary>
    /// Each DiamondsN amount is paired with a KeyDiamondsN product key for startCheckOut, and
    /// PaySuccess maps the key back to the amount. The numeric pack index 0 to 5 plays the same
    /// role on the isZhCN path.
    /// </summary>
    private static int Diamonds1 = 2000;
    private static string KeyDiamonds1 = "2000";
    private static int Diamonds2 = 8000;
    private static string KeyDiamonds2 = "d8000";
    private static int Diamonds3 = 14000;
    private static string KeyDiamonds3 = "d14000";
    private static int Diamonds4 = 25000;
    private static string KeyDiamonds4 = "d25000";
    private static int Diamonds5 = 60000;
    private static string KeyDiamonds5 = "d60000";
    private static int Diamonds6 = 200000;
    private static string KeyDiamonds6 = "d200000";
    /// <summary>
    /// A further product id that PaySuccess accepts on the non-zhCN path, crediting Diamonds1.
    /// </summary>
    private static string MONISUCCESS = "android.test.purchased";
    /// <summary>
    /// Diamond shop rows, index for index: the amount and its two displayed prices. doPay repeats
    /// the same amounts and prices in its own literals, so a change here must be mirrored there.
    /// </summary>
    private static readonly int[] packDiamonds = { 2000, 8000, 14000, 25000, 60000, 200000 };
    private static readonly int[] packPricesRmb = { 6, 20, 30, 50, 100, 300 };
    private static readonly int[] packPricesDollar = { 1, 3, 5, 7, 13, 39 };
    /// <summary>
    /// Diamonds needed to unlock each bike by index; index 0 costs nothing and isMotoUnlocked
    /// treats it as always available.
    /// </summary>
    private static readonly int[] motoPrices = { 0, 2000, 8000, 25000 };
    /// <summary>
    /// Latest Input.acceleration.y, refreshed in every Update.
    /// </summary>
    public float accelerationy;
    public Texture menuBeginTexture;
    public Texture menuBeginBgTexture;
    public Texture selectMotoBgTexture;
    public Texture selectMotoTexture;
    public Texture shopBgTexture;
    public Texture shopTexture;
    public Texture scoreBgTexture;
    public Texture scoreTexture;
    public Texture exitBgTexture;
    public Texture exitTexture;
    public Texture soundControlTexture;
    public Texture soundControlDisableTexture;
    public Texture assuredDiskTexture;
    public Texture pauseBgTexture;
    public Texture pauseBackMenuTexture;
    public Texture pauseRetryMenuTexture;
    public Texture resumeTexture;
    public Texture pauseTitleTexture;
    public Texture pauseTitleLabelTexture;
    public Texture gameOverSumbitScoreTexture;
    public Texture gameOverRetryTexture;
    public Texture gameOverLableTexture;
    public Texture gameOverTimeTexture;
    public Texture gameOverDistanceTexture;
    public Texture gameOverScoreTexture;
    public Texture gameOverHighScoreTexture;
    public Texture dashboardTexture;
    public Texture pauseGameTexture;
    public Texture XTexture;
    public Texture2D speedNumberTexture;
    public Texture propsButtonBgTexture;
    public Texture SpeedUpTexture;
    public Texture storeBgTexture;
    public Texture storeLabelTexture;
    public Texture propsBgTexture;
    public Texture propsBgPressedTexture;
    public Texture propsTexture;
    public Texture buyDiamondsBgTexture;
    public Texture buyDiamondsBgPressedTexture;
    public Texture buyDiamondsTexture;
    public Texture yellowBgTexture;
    public Texture grenadeIconTexture;
    public Texture liZiPaoIconTexture;
    public Texture shiGuangZhilunIconTexture;
    public Texture grenadeTexture;
    public Texture diamondsTexture;
    public Texture2D diamondsCountTexture;
    public Texture buyButtonBgTexture;
    public Texture buyButtonTexture;
    public Texture particleGunTexture;
    public Texture wheelTimeTexture;
    public Texture packageTexture;
    public Texture packageItemBgTexture;
    public Texture propsNameTexture;
    public Texture propsCountTexture;
    public Texture backBgTexture;
    public Texture storeBgTexture2;
    public Texture rmbTexture;
    public Texture dollarTexture;
    public Texture removeAdsButtonTexture;
    public Texture getDiamondsButtonTexture;
    public Texture closeBuyDiamonsTexture;
    public Texture gameBuyBgTexture;
    public Texture gameBuyLabelTexture;
    public Texture selectMotoBackButtonTexture;
    public Texture selectMotoLabelTexture;
    public Texture selectMotoToShopButtonTexture;
    public Texture selectMotoToShopButtonLabelTexture;
    public Texture preMotoTexture;
    public Texture nextMotoTexture;
    public Texture lockTexture;
    public Texture selectMotoStartLockTexture;
    public Texture selectMotoStartUnLockTexture;
    /// <summary>
    /// Pointer angle in degrees, 180 times the speed fraction, recomputed each HUD frame.
    /// </summary>
    public float dashboardPointerRotAngle;
    public Texture dashboardPointerTexture;
    public Texture2D calibrationTexture;
    /// <summary>
    /// World position where the selection screen spawns its rotating preview bike.
    /// </summary>
    private Vector3 selectMotoVec3;
    /// <summary>
    /// Spawn point for played bikes, copied from the scene's "Player" object in Start before that
    /// object is destroyed.
    /// </summary>
    private Vector3 motoBeginPos;
    /// <summary>
    /// Main camera position captured in Start and restored at the start of each run.
    /// </summary>
    private Vector3 mainCameraPos;
    private Rect msgRect;
    /// <summary>
    /// Text typed into the buy dialog's quantity field; buyProps parses it.
    /// </summary>
    private string inputBuyCountStr;
    /// <summary>
    /// Scratch rect reused by drawGui, drawButton and drawButton2 for shifted or offset copies. Its
    /// value only matters within the call that sets it.
    /// </summary>
    public Rect rect;
    /// <summary>
    /// Second scratch rect, used for button labels that move together with rect.
    /// </summary>
    public Rect rect2;
    public Rect menuBeginRect;
    public Rect menuBeginBgRect;
    public Rect selectMotoBgRect;
    public Rect selectMotoRect;
    public Rect shopBgRect;
    public Rect shopRect;
    public Rect scoreBgRect;
    public Rect scoreRect;
    public Rect exitBgRect;
    public Rect exitRect;
    public Rect soundControlRect;
    public Rect assuredDiskRect;
    private Rect pauseBgRect;
    private Rect pauseBackBgMenuRect;
    public Rect pauseBackMenuRect;
    private Rect pauseRetryBgMenuRect;
    public Rect pauseRetryMenuRect;
    private Rect resumeBgMenuRect;
    public Rect resumeMenuRect;
    private Rect pauseTitleRect;
    public Rect pauseTitleLabelRect;
    public Rect gameOverSumbitScoreRect;
    public Rect gameOverRetryRect;
    public Rect gameOverLableRect;
    public Rect gameOverTimeRect;
    public Rect gameOverDistanceRect;
    public Rect gameOverScoreRect;
    public Rect gameOverHighScoreRect;
    private Vector2 timeValueVec;
    private Vector2 distanceValueVec;
    private Vector2 scoreValueVec;
    private Vector2 highScoreValueVec;
    public Rect dashboardRect;
    public Rect pauseGameRect;
    public Rect XRect;
    public Vector2 getScoreVec;
    private Rect gamePlayDiamondsRect;
    private Vector2 gamePlayDiamondsVec;
    private NumberTexture speedNumber;
    private Vector2 speedNumberVec;
    private Rect propsButtonBgRect;
    /// <summary>
    /// Vertical gap between the three in-game prop buttons in reference pixels, scaled by scaleY in
    /// adjustGamePlay.
    /// </summary>
    private float propsButtonBgSpace;
    private Rect propsButtonIconRect;
    private Rect SpeedUpRect;
    public Rect storeBgRect;
    public Rect storeLabelRect;
    public Rect propsBgRect;
    public Rect propsRect;
    private Rect buyDiamondsBgRect;
    public Rect buyDiamondsRect;
    private Rect yellowBgRect;
    private Rect grenadeIconRect;
    public Rect grenadeRect;
    private Rect diamondsRect;
    public NumberTexture diamondsCount;
    private Vector2 diamondsVec2;
    private Rect buyButtonBgRect;
    public Rect buyButtonRect;
    /// <summary>
    /// Row pitch of the shop lists, 62 reference pixels before scaling.
    /// </summary>
    private float yellowBgSpace;
    public Rect particleGunRect;
    public Rect wheelTimeRect;
    private Rect packageBgRect;
    public Rect packageRect;
    private Rect packageItemBgRect;
    public Rect propsNameRect;
    public Rect propsCountRect;
    /// <summary>
    /// Distance from a shop row to its matching row in the package list below, 337 reference pixels
    /// before scaling.
    /// </summary>
    private float yellowBgSpace2;
    /// <summary>
    /// Left edge for the owned-item counts in the package list.
    /// </summary>
    private float countX;
    private Vector2 diamondsRemainVec;
    private Rect diamondsRemainRect;
    private Rect backBgRect;
    private Rect diamondsBuyRect;
    private Vector2 diamondsBuyCountVec;
    private Rect rmbRect;
    private Vector2 priceVect;
    private Rect removeAdsButtonRect;
    private Rect getDiamondsButtonRect;
    private Rect closeBuyDiamondsRect;
    private Rect gameBuyBgRect;
    private Rect closeGameBuyRect;
    private Rect gameBuyLabelRect;
    private Rect gameBuyBuyBgButton;
    private Rect gameBuyBuyButton;
    private Rect inputRect;
    private Rect propsDesc;
    private Rect selectMotoBackButtonRect;
    public Rect selectMotoLabelRect;
    private Rect selectMotoToShopButtonRect;
    public Rect selectMotoToShopButtonLabelRect;
    private Rect preMotoRect;
    private Rect nextMotoRect;
    private Rect lockRect;
    public Rect selectMotoStartRect;
    private Vector2 motoNeedDiamondsVec;
    private Rect selectMotoDiamond;
    /// <summary>
    /// How far a pressed button is drawn down and to the right. It is scaled by scaleX alone and
    /// applied to both axes, so 5 becomes 11.25 on a 1080-wide screen.
    /// </summary>
    private float buttonPressedMove;
    /// <summary>
    /// Pivot that the dashboard ticks and pointer rotate around, in screen pixels after scaling.
    /// </summary>
    public Vector2 dashboardPointerPoint;
    public Rect dashboardPointerRect;
    public Vector2 calibrationVector2;
    public NumberTexture calibration;
    /// <summary>
    /// Degrees between two dashboard tick marks.
    /// </summary>
    public float rotCalibrationUnit;
    public NumberTexture number;
    public NumberTexture passedCarGetScoreNumber;
    public NumberTexture XNumber;
    public Texture2D numTexture;
    public Texture2D passedCarGetScoreNumberTexture;
    public Texture2D XNumberTexture;
    public Vector2 XNumberVec2;
    /// <summary>
    /// Lays out every element in 480×800 reference units. Most rects start with zero width and
    /// height, and the adjust methods called from Start fill those from the textures. Positions are
    /// multiplied in place there, so each adjust method must run exactly once.
    /// </summary>
    public GameGUI() {
        selectMotoVec3 = new Vector3(-294.2549f, 0.5747325f, -312.4192f);
        inputBuyCountStr = string.Empty;
        menuBeginRect = new Rect(205f, 545f, 0f, 0f);
        menuBeginBgRect = new Rect(164f, 489f, 0f, 0f);
        selectMotoBgRect = new Rect(73f, 410f, 0f, 0f);
        selectMotoRect = new Rect(96f, 432f, 0f, 0f);
        shopBgRect = new Rect(254f, 410f, 0f, 0f);
        shopRect = new Rect(295f, 442f, 0f, 0f);
        scoreBgRect = new Rect(73f, 591f, 0f, 0f);
        scoreRect = new Rect(120f, 633f, 0f, 0f);
        exitBgRect = new Rect(254f, 591f, 0f, 0f);
        exitRect = new Rect(300f, 627f, 0f, 0f);
        soundControlRect = new Rect(38f, 714f, 0f, 0f);
        assuredDiskRect = new Rect(0f, 191f, 0f, 0f);
        pauseBgRect = new Rect(0f, 342f, 0f, 0f);
        pauseBackBgMenuRect = new Rect(70f, 560f, 0f, 0f);
        pauseBackMenuRect = new Rect(112f, 600f, 0f, 0f);
        pauseRetryBgMenuRect = new Rect(260f, 560f, 0f, 0f);
        pauseRetryMenuRect = new Rect(300f, 600f, 0f, 0f);
        resumeBgMenuRect = new Rect(164f, 648f, 0f, 0f);
        resumeMenuRect = new Rect(198f, 700f, 0f, 0f);
        pauseTitleRect = new Rect(113f, 0f, 0f, 0f);
        pauseTitleLabelRect = new Rect(198f, 51f, 0f, 0f);
        gameOverSumbitScoreRect = new Rect(279f, 587f, 0f, 0f);
        gameOverRetryRect = new Rect(184f, 702f, 0f, 0f);
        gameOverLableRect = new Rect(156f, 51f, 0f, 0f);
        gameOverTimeRect = new Rect(157f, 130f, 0f, 0f);
        gameOverDistanceRect = new Rect(157f, 180f, 0f, 0f);
        gameOverScoreRect = new Rect(151f, 230f, 0f, 0f);
        gameOverHighScoreRect = new Rect(66f, 280f, 0f, 0f);
        timeValueVec = new Vector2(231f, 130f);
        distanceValueVec = new Vector2(231f, 176f);
        scoreValueVec = new Vector2(231f, 221f);
        highScoreValueVec = new Vector2(231f, 285f);
        dashboardRect = new Rect(0f, 0f, 0f, 0f);
        pauseGameRect = new Rect(432f, 0f, 0f, 0f);
        XRect = new Rect(108f, 12f, 0f, 0f);
        getScoreVec = new Vector2(448f, 62f);
        gamePlayDiamondsRect = new Rect(4f, 117f, 0f, 0f);
        gamePlayDiamondsVec = new Vector2(33f, 117f);
        speedNumber = new NumberTexture();
        speedNumberVec = new Vector2(42f, 58f);
        propsButtonBgRect = new Rect(0f, 250f, 0f, 0f);
        propsButtonBgSpace = 10f;
        propsButtonIconRect = new Rect(7f, 258f, 0f, 0f);
        SpeedUpRect = new Rect(130f, 0f, 0f, 0f);
        storeBgRect = new Rect(12.5f, 12f, 0f, 0f);
        storeLabelRect = new Rect(0f, 21f, 0f, 0f);
        propsBgRect = new Rect(39f, 90f, 0f, 0f);
        propsRect = new Rect(92f, 98f, 0f, 0f);
        buyDiamondsBgRect = new Rect(201f, 90f, 0f, 0f);
        buyDiamondsRect = new Rect(226f, 98f, 0f, 0f);
        yellowBgRect = new Rect(41f, 141f, 0f, 0f);
        grenadeIconRect = new Rect(56f, 150f, 0f, 0f);
        grenadeRect = new Rect(112f, 157f, 0f, 0f);
        diamondsRect = new Rect(228f, 157f, 0f, 0f);
        // LeftNumberTexture and keDuPan instances are assigned to NumberTexture fields, and every
        // number drawing goes through showNumber after init in Start.
        diamondsCount = new LeftNumberTexture();
        diamondsVec2 = new Vector2(268f, 160f);
        buyButtonBgRect = new Rect(339f, 151f, 0f, 0f);
        buyButtonRect = new Rect(360f, 158f, 0f, 0f);
        yellowBgSpace = 62f;
        particleGunRect = new Rect(112f, 218f, 0f, 0f);
        wheelTimeRect = new Rect(112f, 280f, 0f, 0f);
        packageBgRect = new Rect(39f, 393f, 0f, 0f);
        packageRect = new Rect(93f, 401f, 0f, 0f);
        packageItemBgRect = new Rect(41f, 438f, 0f, 0f);
        propsNameRect = new Rect(111f, 444f, 0f, 0f);
        propsCountRect = new Rect(264f, 444f, 0f, 0f);
        yellowBgSpace2 = 337f;
        countX = 264f;
        diamondsRemainVec = new Vector2(82f, 677f);
        diamondsRemainRect = new Rect(44f, 675f, 0f, 0f);
        backBgRect = new Rect(171f, 710f, 0f, 0f);
        diamondsBuyRect = new Rect(56f, 275f, 0f, 0f);
        diamondsBuyCountVec = new Vector2(90f, 275f);
        rmbRect = new Rect(220f, 270f, 0f, 0f);
        priceVect = new Vector2(245f, 275f);
        removeAdsButtonRect = new Rect(175f, 0f, 0f, 0f);
        getDiamondsButtonRect = new Rect(144f, 0f, 0f, 0f);
        closeBuyDiamondsRect = new Rect(415f, 26f, 0f, 0f);
        gameBuyBgRect = new Rect(31f, 242f, 0f, 0f);
        // closeGameBuyRect, inputRect and propsDesc carry explicit reference sizes because no
        // texture defines them; adjustGameBuy scales all four components.
        closeGameBuyRect = new Rect(384f, 247f, 60f, 51f);
        gameBuyLabelRect = new Rect(159f, 263f, 0f, 0f);
        gameBuyBuyBgButton = new Rect(336f, 475f, 0f, 0f);
        gameBuyBuyButton = new Rect(351f, 485f, 0f, 0f);
        inputRect = new Rect(45f, 474f, 270f, 40f);
        propsDesc = new Rect(50f, 306f, 378f, 148f);
        selectMotoBackButtonRect = new Rect(21f, 20f, 0f, 0f);
        selectMotoLabelRect = new Rect(176f, 22f, 0f, 0f);
        selectMotoToShopButtonRect = new Rect(308f, 112f, 0f, 0f);
        selectMotoToShopButtonLabelRect = new Rect(382f, 124f, 0f, 0f);
        preMotoRect = new Rect(26f, 506f, 0f, 0f);
        nextMotoRect = new Rect(414f, 506f, 0f, 0f);
        lockRect = new Rect(132f, 592f, 0f, 0f);
        selectMotoStartRect = new Rect(195f, 591f, 0f, 0f);
        motoNeedDiamondsVec = new Vector2(200f, 540f);
        selectMotoDiamond = new Rect(160f, 540f, 0f, 0f);
        buttonPressedMove = 5f;
        dashboardPointerPoint = new Vector2(53f, 53f);
        dashboardPointerRect = new Rect(10f, 49f, 0f, 0f);
        calibrationVector2 = new Vector2(10f, 42f);
        calibration = new keDuPan();
        rotCalibrationUnit = 15f;
        number = new NumberTexture();
        passedCarGetScoreNumber = new LeftNumberTexture();
        XNumber = new LeftNumberTexture();
        XNumberVec2 = new Vector2(0f, 6f);
    }
    /// <summary>
    /// Startup order matters: scale factors first, then the language-specific tweaks, then every
    /// adjust method, then the number textures, and only then camera and player lookups.
    /// </summary>
    private void Start() {
        // If the check fails, Start returns before any setup, so none of the fields set below are
        // assigned.
        if (!U3DCallAndroid.isValidPackage()) {
            return;
        }
        showMessage = new ShowMessage();
        // Scale factors against the 480×800 design size, for example 1080×1920 gives 2.25 and 2.4.
        scaleX = Screen.width / 480f;
        scaleY = Screen.height / 800f;
        // Scales a value kept in GameData in place; OnGUI uses it to move the speed-up label up
        // the screen.
        GameData.moveYPerSecond *= scaleY;
        gameGuiEn = GetComponent<GameGUIEN>();
        isZhCN = U3DCallAndroid.isZhCN();
        // On the non-zhCN path the GameGUIEN adjust methods run before this class's own adjust
        // calls, and GameData switches its texts with setEN rather than setZhCN.
        if (!isZhCN) {
            gameGuiEn.adjustMenuBegin();
            gameGuiEn.adjustShop();
            gameGuiEn.adjustSelectMoto();
            gameGuiEn.adjustGamePause();
            gameGuiEn.adjustGameOver();
            GameData.setEN();
        } else {
            GameData.setZhCN();
        }
        adjustGameMenu();
        adjustGamePause();
        adjustGameOver();
        adjustGamePlay();
        adjustGameShop();
        adjustGameBuy();
        adjustGameBuyDiamonds();
        adjustGameSelectMoto();
        // Each NumberTexture is bound to its digit texture with three size values and the scale
        // factors. The speed readout passes scaleY for both, matching the dashboard, which is also
        // scaled by scaleY on both axes.
        number.init(numTexture, 22, 20, 32, scaleX, scaleY);
        calibration.init(calibrationTexture, 12, 12, 12, scaleX, scaleY);
        passedCarGetScoreNumber.init(passedCarGetScoreNumberTexture, 26, 18, 34, scaleX, scaleY);
        XNumber.init(XNumberTexture, 26, 26, 30, scaleX, scaleY);
        diamondsCount.init(diamondsCountTexture, 17, 16, 22, scaleX, scaleY);
        speedNumber.init(speedNumberTexture, 16, 14, 22, scaleY, scaleY);
        // Both cameras are found by name, so the scene must contain objects named
        // "SelectMotoCamera" and "Main Camera" with Camera components.
        GameObject cameraObject = GameObject.Find("SelectMotoCamera");
        selectMotoCamera = cameraObject.GetComponent<Camera>();
        cameraObject = GameObject.Find("Main Camera");
        gameCamera = cameraObject.GetComponent<Camera>();
        mainCameraPos = cameraObject.transform.position;
        // The scene's placeholder "Player" only donates its position; played bikes are
        // instantiated there later and given the same name.
        GameObject player = GameObject.Find("Player");
        motoBeginPos = player.transform.position;
        Destroy(player.gameObject);
        // Starts with only the selection camera rendering, which goToSelectMoto also does;
        // goToGamePlay swaps to the game camera.
        switchCamera(true, false);
    }
    /// <summary>
    /// Enables exactly the cameras asked for. Both flags are passed every time, so the two never
    /// stay on together by accident.
    /// </summary>
    private void switchCamera(bool bSelectMotoCamera, bool bGameCamera) {
        selectMotoCamera.enabled = bSelectMotoCamera;
        gameCamera.enabled = bGameCamera;
    }
    /// <summary>
    /// Enters the selection screen showing bike index, replacing any preview already spawned. The
    /// copy is made inert: its Moto script and colliders are switched off so it only spins for
    /// display.
    /// </summary>
    private void goToSelectMoto(int index) {
        GameData.gameState = GAMESTATE.GameSelectMoto;
        if (selectedShowMoto) {
            Destroy(selectedShowMoto.gameObject);
            selectedShowMoto = null;
        }
        // Instantiates from motos[index] at the fixed preview point. The index must be 0 to 3,
        // which the callers keep through their wrap-around.
        selectedShowMoto = (Instantiate(motos[index], selectMotoVec3, Quaternion.identity) as GameObject);
        selectedShowMoto.GetComponent<Moto>().setBWeiQi(false, true);
        selectedShowMoto.GetComponent<Moto>().enabled = false;
        selectedShowMoto.GetComponent<BoxCollider>().enabled = false;
        // Iterating a Transform walks its direct children only; any child named "GameObject" has
        // its BoxCollider disabled as well.
        foreach (Transform transform in selectedShowMoto.transform) {
            if (transform.name.Equals("GameObject")) {
                transform.GetComponent<BoxCollider>().enabled = false;
            }
        }
        switchCamera(true, false);
        Messenger.Broadcast("clickAudio");
    }
    /// <summary>
    /// Starts a fresh run: clears the preview and any previous played bike, switches cameras,
    /// spawns motos[GameData.indexMoto] at motoBeginPos, and only then sets the state to GamePlay.
    /// Retry from pause or game over calls it too.
    /// </summary>
    private void goToGamePlay() {
        if (selectedShowMoto) {
            // Object.Destroy takes effect at the end of the frame, so the object is first moved
            // 10000 units away so that it is not seen or touched in the meantime.
            selectedShowMoto.gameObject.transform.position = new Vector3(10000f, 0f, 0f);
            Destroy(selectedShowMoto.gameObject);
            selectedShowMoto = null;
        }
        if (playMoto) {
            playMoto.gameObject.transform.position = new Vector3(10000f, 0f, 0f);
            // destroyAll on the old bike's Moto runs before the object itself is destroyed.
            playMoto.GetComponent<Moto>().destroyAll();
            Destroy(playMoto.gameObject);
            playMoto = null;
        }
        switchCamera(false, true);
        Messenger.Broadcast("StartMotoAudio");
        // Named "Player" so that code looking the player up by name finds the new bike; playerJs
        // is refreshed so the HUD reads this run.
        playMoto = (Instantiate(motos[GameData.indexMoto], motoBeginPos, Quaternion.identity) as GameObject);
        playMoto.name = "Player";
        playerJs = playMoto.GetComponent<Moto>();
        // Puts the camera back where it was at startup, undoing any movement from the last run.
        gameCamera.transform.position = mainCameraPos;
        GameData.gameState = GAMESTATE.GamePlay;
    }
    /// <summary>
    /// Collects input for OnGUI and handles the back keys. Presses and releases are stored, not
    /// acted on here; the buttons react when drawGui sees touchUpPosition inside their rects.
    /// </summary>
    private void Update() {
        // On a touch release the press point is cleared so no button stays drawn pressed. With
        // several fingers, the last matching touch in the loop wins.
        for (int i = 0; i < Input.touchCount; i++) {
            Touch touch = Input.GetTouch(i);
            if (touch.phase == TouchPhase.Began) {
                touchDownPosition = touch.position;
            } else if (touch.phase == TouchPhase.Ended) {
                touchDownPosition.x = touchDownPosition.y = 0f;
                touchUpPosition = touch.position;
            }
        }
        // Input.mousePosition counts y from the bottom, while GUI rects count from the top, so y
        // is flipped: a click at y=100 on an 800-high screen becomes 700.
        if (Input.GetMouseButtonDown(0)) {
            touchDownPosition = Input.mousePosition;
            touchDownPosition.y = Screen.height - touchDownPosition.y;
        } else if (Input.GetMouseButtonUp(0)) {
            touchDownPosition.x = touchDownPosition.y = 0f;
            touchUpPosition = Input.mousePosition;
            touchUpPosition.y = Screen.height - touchUpPosition.y;
        }
        accelerationy = Input.acceleration.y;
        // Spins the preview bike by 1f * Time.deltaTime each frame, a rate independent of frame
        // rate, and only while the selection screen is up.
        if (selectedShowMoto && GameData.gameState == GAMESTATE.GameSelectMoto) {
            selectedShowMoto.transform.RotateAroundLocal(Vector3.up, 1f * Time.deltaTime);
        }
        // Escape or Tab acts as the back key for each state; GameBuy ignores it, and the click
        // sound plays in every case, even when nothing changes.
        if (Input.GetKeyDown(KeyCode.Escape) || Input.GetKeyDown(KeyCode.Tab)) {
            switch (GameData.gameState) {
            case GAMESTATE.GameBuy:
                break;
            case GAMESTATE.GameMenu:
                // On the main menu the back key opens a native rating dialog through
                // U3DCallAndroid instead of leaving.
                U3DCallAndroid.showMsgDialog(GameData.gameName, "If you like the game,Welcome to rate, Thanks for your support.", "3", "Rate", "Cancel");
                break;
            case GAMESTATE.GameOver:
                GameData.gameState = GAMESTATE.GameMenu;
                break;
            case GAMESTATE.GamePause:
                GameData.gameState = GAMESTATE.GamePlay;
                break;
            case GAMESTATE.GamePlay:
                Messenger.Broadcast("StopGamePlayAudio");
                GameData.gameState = GAMESTATE.GamePause;
                break;
            case GAMESTATE.GameSelectMoto:
                GameData.gameState = GAMESTATE.GameMenu;
                break;
            case GAMESTATE.GameShop:
                GameData.gameState = GAMESTATE.GameMenu;
                break;
            case GAMESTATE.GameShopDiamonds:
                GameData.gameState = GAMESTATE.GameMenu;
                break;
            }
            Messenger.Broadcast("clickAudio");
        }
    }
    /// <summary>
    /// Sets the skin, animates the speed-up label during play, draws the current screen, and
    /// finally draws any pending message over it.
    /// </summary>
    private void OnGUI() {
        GUI.skin = myGuiSkin;
        if (GameData.gameState == GAMESTATE.GamePlay) {
            // While the Moto reports an active speed-up at doSpeedUpIndex, the label rises by
            // moveYPerSecond pixels per second. Once it passes above the score line it moves on to
            // the previous index, and when none is left it waits at 40% of the screen height.
            if (playerJs.doSpeedUpIndex != -1 && playerJs.isDoSpeedUp[playerJs.doSpeedUpIndex]) {
                SpeedUpRect.y -= Time.deltaTime * GameData.moveYPerSecond;
                GUI.DrawTexture(SpeedUpRect, SpeedUpTexture);
                if (SpeedUpRect.y < getScoreVec.y) {
                    playerJs.doSpeedUpIndex--;
                }
            } else {
                SpeedUpRect.y = Screen.height * 0.4f;
            }
        }
        drawGui();
        showMessage.DoShowMsg();
    }
    /// <summary>
    /// Returns the middle of a button as its touch area: 17% margin at top and left and 67% of the
    /// size. A 100×80 rect at (0,0) becomes (17, 13.6, 67, 53.6), so taps near the artwork's edge
    /// are ignored.
    /// </summary>
    private Rect innerRect(Rect buttonRect) {
        Rect area = buttonRect;
        area.x += buttonRect.width * 0.17f;
        area.y += buttonRect.height * 0.17f;
        area.width = buttonRect.width * 0.67f;
        area.height = buttonRect.height * 0.67f;
        return area;
    }
    /// <summary>
    /// Draws a texture in a shop row and again yellowBgSpace2 lower in the package row, so both
    /// lists use the same icons and names.
    /// </summary>
    private void drawShopAndPackage(Rect itemRect, Texture texture) {
        GUI.DrawTexture(itemRect, texture);
        itemRect.y += yellowBgSpace2;
        GUI.DrawTexture(itemRect, texture);
    }
    /// <summary>
    /// Leaves the diamond shop. When the shop was reached from the menu's start button the run
    /// begins at once; from the menu's shop button the player returns to the menu.
    /// </summary>
    private void closeShop() {
        if (shopFromPage == GAMESTATE.GameMenu) {
            goToGamePlay();
        } else {
            GameData.gameState = GAMESTATE.GameMenu;
        }
        Messenger.Broadcast("clickAudio");
    }
    /// <summary>
    /// Unlock state by bike index from GameData flags; index 0 and any other index count as
    /// unlocked.
    /// </summary>
    private bool isMotoUnlocked(int index) {
        switch (index) {
        case 1:
            return GameData.bMoto2;
        case 2:
            return GameData.bMoto3;
        case 3:
            return GameData.bMoto4;
        default:
            return true;
        }
    }
    /// <summary>
    /// Pays motoPrices[index] in diamonds and sets the matching GameData flag. With 5000 diamonds,
    /// index 1 (2000) leaves 3000 and unlocks, while index 2 (8000) only shows the not-enough
    /// message and changes nothing.
    /// </summary>
    private void unlockMoto(int index) {
        int price = motoPrices[index];
        if (GameData.diamonds < price) {
            showMessage.showMsg(gameBuyBgRect, GameData.diamondsNotEnough);
            if (index == 1) {
                Debug.Log("bMoto2");
            }
            return;
        }
        // Diamonds are saved before the unlock flag; index 0 costs 0 and has no flag case, so it
        // just shows the success message.
        GameData.saveDiamonds(GameData.diamonds - price);
        switch (index) {
        case 1:
            GameData.saveMoto2(true);
            break;
        case 2:
            GameData.saveMoto3(true);
            break;
        case 3:
            GameData.saveMoto4(true);
            break;
        }
        showMessage.showMsg(gameBuyBgRect, GameData.unlockSuccess);
    }
    /// <summary>
    /// Draws the screen for GameData.gameState and handles its buttons. A button that changes the
    /// screen usually returns at once so the rest of the old screen is not drawn or hit-tested in
    /// the same pass. The release point is consumed by whichever button claims it first, so the
    /// order of checks sets precedence.
    /// </summary>
    public void drawGui() {
        switch (GameData.gameState) {
        case GAMESTATE.GameMenu:
            GUI.DrawTexture(assuredDiskRect, assuredDiskTexture);
            // Menu buttons are hit-tested on innerRect of their background while the full
            // background is drawn.
            rect = innerRect(exitBgRect);
            if (drawButton2(ref rect, ref exitBgRect, ref exitBgTexture, ref exitRect, ref exitTexture, true)) {
                Application.Quit();
                GameData.FlushAllData();
                Messenger.Broadcast("clickAudio");
                // The quit button still flushes data and plays the click after Application.Quit,
                // which does not stop this method.
                return;
            }
            rect = innerRect(shopBgRect);
            if (drawButton2(ref rect, ref shopBgRect, ref shopBgTexture, ref shopRect, ref shopTexture, true)) {
                // Marks the shop as opened from its own page, so closeShop returns to the menu.
                shopFromPage = GAMESTATE.GameShop;
                GameData.gameState = GAMESTATE.GameShop;
                Messenger.Broadcast("clickAudio");
                return;
            }
            rect = innerRect(selectMotoBgRect);
            if (drawButton2(ref rect, ref selectMotoBgRect, ref selectMotoBgTexture, ref selectMotoRect, ref selectMotoTexture, true)) {
                selectedMotoIndex = GameData.indexMoto;
                goToSelectMoto(selectedMotoIndex);
                return;
            }
            rect = innerRect(scoreBgRect);
            if (drawButton2(ref rect, ref scoreBgRect, ref scoreBgTexture, ref scoreRect, ref scoreTexture, true)) {
                U3DCallAndroid.openLeaderboard((int)GameData.highScore);
                return;
            }
            rect = innerRect(menuBeginBgRect);
            if (drawButton2(ref rect, ref menuBeginBgRect, ref menuBeginBgTexture, ref menuBeginRect, ref menuBeginTexture, true)) {
                // The start button alternates on playGameCount: an even count goes to bike
                // selection, an odd count opens the diamond shop first with shopFromPage set to
                // GameMenu, so closing it starts the run. Count 0 selects, count 1 shows the shop,
                // count 2 selects again.
                if (GameData.playGameCount % 2 == 0) {
                    selectedMotoIndex = GameData.indexMoto;
                    goToSelectMoto(selectedMotoIndex);
                } else {
                    GameData.gameState = GAMESTATE.GameShopDiamonds;
                    shopFromPage = GAMESTATE.GameMenu;
                    Messenger.Broadcast("clickAudio");
                }
                GameData.playGameCount++;
                return;
            }
            // Sound toggles on release over its rect, and the icon is drawn after the toggle so it
            // already shows the new setting.
            if (inButtonRect(touchUpPosition, soundControlRect)) {
                Messenger.Broadcast("clickAudio");
                GameData.saveSound(!GameData.isSound);
            }
            GUI.DrawTexture(soundControlRect, GameData.isSound ? soundControlTexture : soundControlDisableTexture);
            break;
        // Pause screen reuses the menu background textures for its three buttons; the retry button
        // starts a completely new run through goToGamePlay.
        case GAMESTATE.GamePause:
            GUI.DrawTexture(pauseBgRect, pauseBgTexture);
            rect = innerRect(pauseBackBgMenuRect);
            if (drawButton2(ref rect, ref pauseBackBgMenuRect, ref selectMotoBgTexture, ref pauseBackMenuRect, ref pauseBackMenuTexture, true)) {
                GameData.gameState = GAMESTATE.GameMenu;
                Messenger.Broadcast("clickAudio");
            }
            rect = innerRect(pauseRetryBgMenuRect);
            if (drawButton2(ref rect, ref pauseRetryBgMenuRect, ref shopBgTexture, ref pauseRetryMenuRect, ref pauseRetryMenuTexture, true)) {
                goToGamePlay();
                Messenger.Broadcast("clickAudio");
            }
            rect = innerRect(resumeBgMenuRect);
            if (drawButton2(ref rect, ref resumeBgMenuRect, ref menuBeginBgTexture, ref resumeMenuRect, ref resumeTexture, true)) {
                GameData.gameState = GAMESTATE.GamePlay;
                Messenger.Broadcast("clickAudio");
            }
            GUI.DrawTexture(pauseTitleRect, pauseTitleTexture);
            GUI.DrawTexture(pauseTitleLabelRect, pauseTitleLabelTexture);
            break;
        case GAMESTATE.GameOver:
            // For 2 seconds after gameOverPassedTime the bike keeps sliding and nothing is drawn.
            // The release point is set to (-1,-1) so taps during the crash cannot reach a button
            // once the panel appears.
            if (Time.time - playerJs.gameOverPassedTime < 2f) {
                playerJs.crashMoveForwardAlitte();
                touchUpPosition.x = touchUpPosition.y = -1f;
                return;
            }
            GUI.DrawTexture(pauseBgRect, pauseBgTexture);
            GUI.DrawTexture(pauseTitleRect, pauseTitleTexture);
            GUI.DrawTexture(gameOverLableRect, gameOverLableTexture);
            rect = innerRect(pauseBackBgMenuRect);
            if (drawButton2(ref rect, ref pauseBackBgMenuRect, ref selectMotoBgTexture, ref pauseBackMenuRect, ref pauseBackMenuTexture, true)) {
                GameData.gameState = GAMESTATE.GameMenu;
                Messenger.Broadcast("clickAudio");
            }
            rect = innerRect(pauseRetryBgMenuRect);
            // Submits the run's score as an int through U3DCallAndroid and keeps the game-over
            // screen open.
            if (drawButton2(ref rect, ref pauseRetryBgMenuRect, ref shopBgTexture, ref gameOverSumbitScoreRect, ref gameOverSumbitScoreTexture, true)) {
                U3DCallAndroid.submitScore((int)playerJs.score);
            }
            rect = innerRect(resumeBgMenuRect);
            if (drawButton2(ref rect, ref resumeBgMenuRect, ref menuBeginBgTexture, ref gameOverRetryRect, ref gameOverRetryTexture, true)) {
                goToGamePlay();
                Messenger.Broadcast("clickAudio");
            }
            GUI.DrawTexture(gameOverTimeRect, gameOverTimeTexture);
            GUI.DrawTexture(gameOverDistanceRect, gameOverDistanceTexture);
            GUI.DrawTexture(gameOverScoreRect, gameOverScoreTexture);
            GUI.DrawTexture(gameOverHighScoreRect, gameOverHighScoreTexture);
            // Time and distance use the diamondsCount digits, score and high score the
            // passedCarGetScoreNumber digits; all four are truncated to int.
            diamondsCount.showNumber((int)playerJs.playTime, timeValueVec.x, timeValueVec.y);
            diamondsCount.showNumber((int)playerJs.playDistance, distanceValueVec.x, distanceValueVec.y);
            passedCarGetScoreNumber.showNumber((int)playerJs.score, scoreValueVec.x, scoreValueVec.y);
            passedCarGetScoreNumber.showNumber((int)GameData.highScore, highScoreValueVec.x, highScoreValueVec.y);
            break;
        // In-game HUD: diamond total, dashboard, pause button, speed, score, multiplier, three
        // prop buttons and the rotating speed pointer.
        case GAMESTATE.GamePlay:
            GUI.DrawTexture(gamePlayDiamondsRect, diamondsTexture);
            diamondsCount.showNumber(GameData.diamonds, gamePlayDiamondsVec.x, gamePlayDiamondsVec.y);
            GUI.DrawTexture(dashboardRect, dashboardTexture);
            GUI.DrawTexture(pauseGameRect, pauseGameTexture);
            // Pausing also saves the current score to GameData.
            if (inButtonRect(touchUpPosition, pauseGameRect)) {
                GameData.gameState = GAMESTATE.GamePause;
                Messenger.Broadcast("StopGamePlayAudio");
                Messenger.Broadcast("clickAudio");
                GameData.saveScore(playerJs.score);
            }
            GUI.DrawTexture(XRect, XTexture);
            // forwardMoveSpeed is multiplied by 3.6 for display, which is the m/s to km/h factor.
            speedNumber.showNumber((int)(playerJs.forwardMoveSpeed * 3.6f), speedNumberVec.x, speedNumberVec.y);
            number.showNumber((int)playerJs.score, getScoreVec.x, getScoreVec.y);
            XNumber.showNumber(playerJs.timesScore, XNumberVec2.x, XNumberVec2.y);
            drawButton(ref propsButtonBgRect, ref propsButtonBgTexture, ref propsButtonIconRect, ref grenadeIconTexture, true);
            // When the count is zero the warning is shown but setThrowGrenade is still called; the
            // same pattern holds for the other two props.
            if (inButtonRect(touchUpPosition, propsButtonBgRect)) {
                if (GameData.grenadeCount <= 0) {
                    showMessage.showMsg(gameBuyBgRect, GameData.grenadeZero);
                }
                playerJs.setThrowGrenade();
                Messenger.Broadcast("clickAudio");
            }
            // The second and third prop buttons are copies of the first, each shifted down by
            // propsButtonBgSpace plus one button height. The icons are shifted by the same amount
            // so they stay aligned.
            rect = propsButtonBgRect;
            rect.y += propsButtonBgSpace;
            rect.y += propsButtonBgRect.height;
            rect2 = propsButtonIconRect;
            rect2.y += propsButtonBgSpace;
            rect2.y += propsButtonBgRect.height;
            drawButton(ref rect, ref propsButtonBgTexture, ref rect2, ref liZiPaoIconTexture, true);
            if (inButtonRect(touchUpPosition, rect)) {
                if (GameData.particleBombCount <= 0) {
                    showMessage.showMsg(gameBuyBgRect, GameData.liZiPaoZero);
                }
                playerJs.setShootParticleBomb();
                Messenger.Broadcast("clickAudio");
            }
            rect.y += propsButtonBgSpace;
            rect.y += propsButtonBgRect.height;
            rect2.y += propsButtonBgSpace;
            rect2.y += propsButtonBgRect.height;
            drawButton(ref rect, ref propsButtonBgTexture, ref rect2, ref shiGuangZhilunIconTexture, true);
            if (inButtonRect(touchUpPosition, rect)) {
                if (GameData.wheelTimeCount <= 0) {
                    showMessage.showMsg(gameBuyBgRect, GameData.shiGuanZhiLunZero);
                }
                playerJs.startWheelTime();
                Messenger.Broadcast("clickAudio");
            }
            // Speed is drawn as a 180° gauge: the pointer angle is 180 times getSpeedPercentage.
            float speedPercentage = playerJs.getSpeedPercentage();
            dashboardPointerRotAngle = 180f * speedPercentage;
            // Tick count is 13 times the fraction, rounded half up; a fraction of 0.5 gives
            // (int)(6.5 + 0.5) = 7.
            int calibrationCount = (int)(13f * speedPercentage + 0.5f);
            // Draws calibrationCount - 1 ticks, rotating the GUI matrix by rotCalibrationUnit
            // around the pivot after each. Frame 0 is used for ticks 1 to 4, frame 1 for 5 to 8
            // and frame 2 from 9 on. At 7 this draws six ticks over 90°.
            for (int i = 1; i < calibrationCount; i++) {
                if (i < 5) {
                    calibration.showNumber(0, calibrationVector2.x, calibrationVector2.y);
                } else if (i < 9) {
                    calibration.showNumber(1, calibrationVector2.x, calibrationVector2.y);
                } else {
                    calibration.showNumber(2, calibrationVector2.x, calibrationVector2.y);
                }
                GUIUtility.RotateAroundPivot(rotCalibrationUnit, dashboardPointerPoint);
            }
            // GUIUtility.RotateAroundPivot changes GUI.matrix for everything drawn afterwards, so
            // the rotation built up by the ticks is undone here; with 7 that is -15 × 6 = -90°.
            if (calibrationCount >= 2) {
                GUIUtility.RotateAroundPivot(-rotCalibrationUnit * (calibrationCount - 1), dashboardPointerPoint);
            }
            // Rotates by the pointer angle, draws the pointer, then rotates back so later GUI
            // drawing is not tilted.
            GUIUtility.RotateAroundPivot(dashboardPointerRotAngle, dashboardPointerPoint);
            GUI.DrawTexture(dashboardPointerRect, dashboardPointerTexture);
            GUIUtility.RotateAroundPivot(-dashboardPointerRotAngle, dashboardPointerPoint);
            break;
        case GAMESTATE.GameSelectMoto:
            // With hasText false drawButton only draws the background, so passing the same rect
            // and texture twice just draws one image.
            drawButton(ref selectMotoBackButtonRect, ref selectMotoBackButtonTexture, ref selectMotoBackButtonRect, ref selectMotoBackButtonTexture, false);
            if (inButtonRect(touchUpPosition, selectMotoBackButtonRect)) {
                GameData.gameState = GAMESTATE.GameMenu;
                Messenger.Broadcast("clickAudio");
            }
            GUI.DrawTexture(selectMotoLabelRect, selectMotoLabelTexture);
            drawButton(ref selectMotoToShopButtonRect, ref selectMotoToShopButtonTexture, ref selectMotoToShopButtonLabelRect, ref selectMotoToShopButtonLabelTexture, true);
            if (inButtonRect(touchUpPosition, selectMotoToShopButtonRect)) {
                GameData.gameState = GAMESTATE.GameShopDiamonds;
                Messenger.Broadcast("clickAudio");
            }
            // Only the previous arrow is drawn here, because hasText is false; the next arrow is
            // drawn by the call below.
            drawButton(ref preMotoRect, ref preMotoTexture, ref nextMotoRect, ref nextMotoTexture, false);
            if (inButtonRect(touchUpPosition, preMotoRect)) {
                // The arrows cycle through indices 0 to 3, wrapping from 0 to 3 and from 3 to 0,
                // and each step rebuilds the preview.
                selectedMotoIndex = selectedMotoIndex >= 1 ? selectedMotoIndex - 1 : 3;
                goToSelectMoto(selectedMotoIndex);
            }
            drawButton(ref nextMotoRect, ref nextMotoTexture, ref nextMotoRect, ref nextMotoTexture, false);
            if (inButtonRect(touchUpPosition, nextMotoRect)) {
                selectedMotoIndex = selectedMotoIndex < 3 ? selectedMotoIndex + 1 : 0;
                goToSelectMoto(selectedMotoIndex);
            }
            // The lock texture is drawn in every case, and the start button follows with the
            // unlocked or locked texture.
            GUI.DrawTexture(lockRect, lockTexture);
            // A locked bike shows its price in diamonds under the start button.
            if (isMotoUnlocked(selectedMotoIndex)) {
                drawButton(ref selectMotoStartRect, ref selectMotoStartUnLockTexture, ref selectMotoStartRect, ref selectMotoStartLockTexture, false);
            } else {
                drawButton(ref selectMotoStartRect, ref selectMotoStartLockTexture, ref selectMotoStartRect, ref selectMotoStartLockTexture, false);
                GUI.DrawTexture(selectMotoDiamond, diamondsTexture);
                diamondsCount.showNumber(motoPrices[selectedMotoIndex], motoNeedDiamondsVec.x, motoNeedDiamondsVec.y);
            }
            // Start on a locked bike tries to unlock it and stays on this screen; on an unlocked
            // bike the choice is saved and the run begins.
            if (inButtonRect(touchUpPosition, selectMotoStartRect)) {
                if (!isMotoUnlocked(selectedMotoIndex)) {
                    unlockMoto(selectedMotoIndex);
                    return;
                }
                GameData.saveIndexMoto(selectedMotoIndex);
                goToGamePlay();
            }
            break;
        // Diamond shop. Its tab buttons and close button come first, then eight row backgrounds,
        // six packs with amount and local price, a buy button per pack, and the remove-ads and
        // get-diamonds buttons.
        case GAMESTATE.GameShopDiamonds:
            GUI.DrawTexture(storeBgRect, storeBgTexture2);
            GUI.DrawTexture(storeLabelRect, storeLabelTexture);
            // The props tab switches to the prop shop; tapping the diamonds tab sets the current
            // state again and only consumes the release.
            if (inButtonRect(touchUpPosition, propsBgRect)) {
                GameData.gameState = GAMESTATE.GameShop;
                Messenger.Broadcast("clickAudio");
            }
            GUI.DrawTexture(propsBgRect, propsBgPressedTexture);
            GUI.DrawTexture(buyDiamondsBgRect, buyDiamondsBgTexture);
            GUI.DrawTexture(buyDiamondsRect, buyDiamondsTexture);
            GUI.DrawTexture(propsRect, propsTexture);
            if (inButtonRect(touchUpPosition, buyDiamondsBgRect)) {
                GameData.gameState = GAMESTATE.GameShopDiamonds;
                Messenger.Broadcast("clickAudio");
            }
            // The close button uses its full rect as touch area and has no label.
            if (drawButton2(ref closeBuyDiamondsRect, ref closeBuyDiamondsRect, ref closeBuyDiamonsTexture, ref closeBuyDiamondsRect, ref closeBuyDiamonsTexture, false)) {
                closeShop();
            }
            GUI.DrawTexture(yellowBgRect, yellowBgTexture);
            // One row is drawn at yellowBgRect and seven more at yellowBgSpace intervals, eight in
            // all.
            rect = yellowBgRect;
            for (int row = 0; row < 7; row++) {
                rect.y += yellowBgSpace;
                GUI.DrawTexture(rect, yellowBgTexture);
            }
            // Pack rows start at diamondsBuyRect and step down by yellowBgSpace; the three arrays
            // must have at least as many entries as packDiamonds.
            for (int pack = 0; pack < packDiamonds.Length; pack++) {
                float offset = pack * yellowBgSpace;
                rect = diamondsBuyRect;
                rect.y += offset;
                GUI.DrawTexture(rect, diamondsTexture);
                diamondsCount.showNumber(packDiamonds[pack], diamondsBuyCountVec.x, diamondsBuyCountVec.y + offset);
                rect = rmbRect;
                rect.y += offset;
                // The price unit and amount follow the device language: packPricesRmb with
                // rmbTexture on zhCN, packPricesDollar with dollarTexture otherwise.
                if (isZhCN) {
                    GUI.DrawTexture(rect, rmbTexture);
                    diamondsCount.showNumber(packPricesRmb[pack], priceVect.x, priceVect.y + offset);
                } else {
                    GUI.DrawTexture(rect, dollarTexture);
                    diamondsCount.showNumber(packPricesDollar[pack], priceVect.x, priceVect.y + offset);
                }
            }
            // Buy buttons sit (pack + 2) rows below buyButtonBgRect. In reference units pack 0 is
            // at 151 + 2 × 62 = 275, the same height as its diamond row.
            for (int pack = 0; pack < 6; pack++) {
                rect = buyButtonBgRect;
                rect2 = buyButtonRect;
                rect.y += (pack + 2) * yellowBgSpace;
                rect2.y += (pack + 2) * yellowBgSpace;
                drawButton(ref rect, ref buyButtonBgTexture, ref rect2, ref buyButtonTexture, true);
                if (inButtonRect(touchUpPosition, rect)) {
                    doPay(pack);
                    Messenger.Broadcast("clickAudio");
                }
            }
            // The remove-ads button sits one row below the buy-button row: 0 + 151 + 62 = 213 in
            // reference units.
            rect = removeAdsButtonRect;
            rect.y += buyButtonBgRect.y + yellowBgSpace;
            if (drawButton2(ref rect, ref rect, ref removeAdsButtonTexture, ref rect, ref removeAdsButtonTexture, false)) {
                // Removing ads costs 3000 diamonds, deducted here and confirmed through a native
                // dialog. With fewer diamonds only a message appears.
                if (GameData.diamonds < 3000) {
                    showMessage.showMsg(gameBuyBgRect, GameData.removeAdsDesc);
                } else {
                    GameData.saveDiamonds(GameData.diamonds - 3000);
                    U3DCallAndroid.showMsgDialog(GameData.gameName, GameData.removeAdsSuccess, "1", "Close", string.Empty);
                }
            }
            // The get-diamonds button sits at the buy-button row height and opens a native dialog
            // offering points for diamonds; AddPointsByAD credits the result.
            rect = getDiamondsButtonRect;
            rect.y += buyButtonBgRect.y;
            if (drawButton2(ref rect, ref rect, ref getDiamondsButtonTexture, ref rect, ref getDiamondsButtonTexture, false)) {
                U3DCallAndroid.showMsgDialog(GameData.gameName, "1 Point can exchange 20 diamonds", "0", "Get", "Cancel");
            }
            diamondsCount.showNumber(GameData.diamonds, diamondsRemainVec.x, diamondsRemainVec.y);
            GUI.DrawTexture(diamondsRemainRect, diamondsTexture);
            break;
        // Prop shop and its buy dialog share this drawing. In GameBuy the dialog is drawn on top,
        // and the shop's own buttons check for GameShop so they are inert behind it. The props tab
        // still returns to GameShop and so closes the dialog.
        case GAMESTATE.GameShop:
        case GAMESTATE.GameBuy:
            GUI.DrawTexture(storeBgRect, storeBgTexture);
            GUI.DrawTexture(storeLabelRect, storeLabelTexture);
            if (inButtonRect(touchUpPosition, propsBgRect)) {
                GameData.gameState = GAMESTATE.GameShop;
                Messenger.Broadcast("clickAudio");
            }
            GUI.DrawTexture(propsBgRect, propsBgTexture);
            GUI.DrawTexture(buyDiamondsBgRect, buyDiamondsBgPressedTexture);
            GUI.DrawTexture(buyDiamondsRect, buyDiamondsTexture);
            GUI.DrawTexture(propsRect, propsTexture);
            if (inButtonRect(touchUpPosition, buyDiamondsBgRect)) {
                GameData.gameState = GAMESTATE.GameShopDiamonds;
                Messenger.Broadcast("clickAudio");
            }
            // The close button works only in GameShop, so it does nothing while the dialog is
            // open.
            if (GameData.gameState == GAMESTATE.GameShop && drawButton2(ref closeBuyDiamondsRect, ref closeBuyDiamondsRect, ref closeBuyDiamonsTexture, ref closeBuyDiamondsRect, ref closeBuyDiamonsTexture, false)) {
                closeShop();
            }
            // Three shop rows at yellowBgRect plus 0, 1 and 2 pitches, then three package rows
            // starting yellowBgSpace2 lower.
            GUI.DrawTexture(yellowBgRect, yellowBgTexture);
            rect = yellowBgRect;
            rect.y += yellowBgSpace;
            GUI.DrawTexture(rect, yellowBgTexture);
            rect.y += yellowBgSpace;
            GUI.DrawTexture(rect, yellowBgTexture);
            rect = yellowBgRect;
            rect.y += yellowBgSpace2;
            GUI.DrawTexture(rect, yellowBgTexture);
            rect.y += yellowBgSpace;
            GUI.DrawTexture(rect, yellowBgTexture);
            rect.y += yellowBgSpace;
            GUI.DrawTexture(rect, yellowBgTexture);
            // Each of the three props gets its icon and name drawn twice through
            // drawShopAndPackage, once in the shop list and once in the package list.
            drawShopAndPackage(grenadeIconRect, grenadeIconTexture);
            rect = grenadeIconRect;
            rect.y += yellowBgSpace;
            drawShopAndPackage(rect, liZiPaoIconTexture);
            rect = grenadeIconRect;
            rect.y += 2f * yellowBgSpace;
            drawShopAndPackage(rect, shiGuangZhilunIconTexture);
            drawShopAndPackage(grenadeRect, grenadeTexture);
            drawShopAndPackage(particleGunRect, particleGunTexture);
            drawShopAndPackage(wheelTimeRect, wheelTimeTexture);
            GUI.DrawTexture(diamondsRect, diamondsTexture);
            rect = diamondsRect;
            rect.y += yellowBgSpace;
            GUI.DrawTexture(rect, diamondsTexture);
            rect.y += yellowBgSpace;
            GUI.DrawTexture(rect, diamondsTexture);
            // Prices come from GameData and sit in the shop rows; owned counts sit in the package
            // rows at countX.
            diamondsCount.showNumber(GameData.grenadePrice, diamondsVec2.x, diamondsVec2.y);
            diamondsCount.showNumber(GameData.particleBombPrice, diamondsVec2.x, diamondsVec2.y + yellowBgSpace);
            diamondsCount.showNumber(GameData.wheelTimePrice, diamondsVec2.x, diamondsVec2.y + yellowBgSpace + yellowBgSpace);
            // yellowBgSpace2 shifts each count down to its package row, and extra yellowBgSpace
            // steps select the second and third rows.
            diamondsCount.showNumber(GameData.grenadeCount, countX, diamondsVec2.y + yellowBgSpace2);
            diamondsCount.showNumber(GameData.particleBombCount, countX, diamondsVec2.y + yellowBgSpace2 + yellowBgSpace);
            diamondsCount.showNumber(GameData.wheelTimeCount, countX, diamondsVec2.y + yellowBgSpace2 + yellowBgSpace + yellowBgSpace);
            // Row buttons set buyIndex 1 for grenades, 2 for liZiPao and 3 for the wheel-time
            // prop, matching the switches below and in buyProps.
            drawButton(ref buyButtonBgRect, ref buyButtonBgTexture, ref buyButtonRect, ref buyButtonTexture, true);
            if (GameData.gameState == GAMESTATE.GameShop && inButtonRect(touchUpPosition, buyButtonBgRect)) {
                GameData.gameState = GAMESTATE.GameBuy;
                Messenger.Broadcast("clickAudio");
                buyIndex = 1;
            }
            // Buttons for items 2 and 3 are the first button moved down (item - 1) rows.
            for (int item = 2; item <= 3; item++) {
                rect = buyButtonBgRect;
                rect2 = buyButtonRect;
                rect.y += (item - 1) * yellowBgSpace;
                rect2.y += (item - 1) * yellowBgSpace;
                drawButton(ref rect, ref buyButtonBgTexture, ref rect2, ref buyButtonTexture, true);
                if (GameData.gameState == GAMESTATE.GameShop && inButtonRect(touchUpPosition, rect)) {
                    GameData.gameState = GAMESTATE.GameBuy;
                    Messenger.Broadcast("clickAudio");
                    buyIndex = item;
                }
            }
            GUI.DrawTexture(packageBgRect, propsBgTexture);
            GUI.DrawTexture(packageRect, packageTexture);
            GUI.DrawTexture(packageItemBgRect, packageItemBgTexture);
            GUI.DrawTexture(propsNameRect, propsNameTexture);
            GUI.DrawTexture(propsCountRect, propsCountTexture);
            diamondsCount.showNumber(GameData.diamonds, diamondsRemainVec.x, diamondsRemainVec.y);
            GUI.DrawTexture(diamondsRemainRect, diamondsTexture);
            // Buy dialog: the close area returns to GameShop. The quantity field keeps at most 20
            // characters, the description follows buyIndex, and the buy button calls buyProps.
            if (GameData.gameState == GAMESTATE.GameBuy) {
                GUI.DrawTexture(gameBuyBgRect, gameBuyBgTexture);
                if (inButtonRect(touchUpPosition, closeGameBuyRect)) {
                    Messenger.Broadcast("clickAudio");
                    GameData.gameState = GAMESTATE.GameShop;
                }
                GUI.DrawTexture(gameBuyLabelRect, gameBuyLabelTexture);
                drawButton(ref gameBuyBuyBgButton, ref buyButtonBgTexture, ref gameBuyBuyButton, ref buyButtonTexture, true);
                // GUI.TextField returns the edited string each pass, so the result must be written
                // back for typing to persist.
                inputBuyCountStr = GUI.TextField(inputRect, inputBuyCountStr, 20);
                switch (buyIndex) {
                case 1:
                    GUI.Label(propsDesc, GameData.grenadeDesc);
                    break;
                case 2:
                    GUI.Label(propsDesc, GameData.liZiPaoDesc);
                    break;
                case 3:
                    GUI.Label(propsDesc, GameData.shiGuanZhiLunDesc);
                    break;
                }
                // The dialog stays open after a purchase attempt, so the player can buy again or
                // close it.
                if (inButtonRect(touchUpPosition, gameBuyBuyBgButton)) {
                    buyProps();
                }
            }
            break;
        }
    }
    /// <summary>
    /// Starts the external payment for pack index 0 to 5. On zhCN startAlipay gets a label, the
    /// price and the index as a string, which PaySuccess parses back. Otherwise startCheckOut gets
    /// the matching KeyDiamonds key, which PaySuccess compares by string. An index outside 0 to 5
    /// starts nothing.
    /// </summary>
    private void doPay(int index) {
        int num = index;
        switch (num) {
        case 0:
            if (isZhCN) {
                U3DCallAndroid.startAlipay("2000 钻石", "6", string.Empty + index);
            } else {
                U3DCallAndroid.startCheckOut(KeyDiamonds1, "2000 diamonds", "Buy 2000 diamonds will cost you $1");
            }
            break;
        case 1:
            if (isZhCN) {
                U3DCallAndroid.startAlipay("8000 钻石", "20", string.Empty + index);
            } else {
                U3DCallAndroid.startCheckOut(KeyDiamonds2, "8000 diamonds", "Buy 8000 diamonds will cost you $3");
            }
            break;
        case 2:
            if (isZhCN) {
                U3DCallAndroid.startAlipay("14000 钻石", "30", string.Empty + index);
            } else {
                U3DCallAndroid.startCheckOut(KeyDiamonds3, "14000 diamonds", "Buy 14000 diamonds will cost you $5");
            }
            break;
        case 3:
            if (isZhCN) {
                U3DCallAndroid.startAlipay("25000 钻石", "50", string.Empty + index);
            } else {
                U3DCallAndroid.startCheckOut(KeyDiamonds4, "25000 diamonds", "Buy 25000 diamonds will cost you $7");
            }
            break;
        case 4:
            if (isZhCN) {
                U3DCallAndroid.startAlipay("60000 钻石", "100", string.Empty + index);
            } else {
                U3DCallAndroid.startCheckOut(KeyDiamonds5, "60000 diamonds", "Buy 60000 diamonds will cost you $13");
            }
            break;
        case 5:
            if (isZhCN) {
                U3DCallAndroid.startAlipay("200000钻石", "300", string.Empty + index);
            } else {
                U3DCallAndroid.startCheckOut(KeyDiamonds6, "200000 diamonds", "Buy 200000 diamonds will cost you $39");
            }
            break;
        }
    }
    /// <summary>
    /// Buys the typed quantity of the prop at buyIndex. Costs are 30 diamonds each for items 1 and
    /// 2 and 20 for item 3, written as literals here, so changing GameData's displayed prices does
    /// not change them. Five grenades cost 150; with 100 diamonds the not-enough message appears
    /// and nothing changes.
    /// </summary>
    private void buyProps() {
        try {
            // int.Parse throws for empty text, non-digits or values outside the int range; the
            // catch below turns any of these into the same input-number message.
            int num = int.Parse(inputBuyCountStr);
            // Zero and negative quantities are rejected before any diamonds are checked.
            if (num <= 0) {
                showMessage.showMsg(gameBuyBgRect, GameData.inputNumber);
                return;
            }
            switch (buyIndex) {
            case 1:
                // Diamonds are checked and deducted first, and the item count is raised after
                // that, both through GameData save calls.
                if (GameData.diamonds < num * 30) {
                    showMessage.showMsg(gameBuyBgRect, GameData.diamondsNotEnough);
                } else {
                    GameData.saveDiamonds(GameData.diamonds - num * 30);
                    GameData.saveGrenade(GameData.grenadeCount + num);
                    showMessage.showMsg(gameBuyBgRect, GameData.buySuccess);
                }
                break;
            case 2:
                if (GameData.diamonds < num * 30) {
                    showMessage.showMsg(gameBuyBgRect, GameData.diamondsNotEnough);
                } else {
                    GameData.saveDiamonds(GameData.diamonds - num * 30);
                    GameData.saveParticleBomb(GameData.particleBombCount + num);
                    showMessage.showMsg(gameBuyBgRect, GameData.buySuccess);
                }
                break;
            case 3:
                if (GameData.diamonds < num * 20) {
                    showMessage.showMsg(gameBuyBgRect, GameData.diamondsNotEnough);
                } else {
                    GameData.saveDiamonds(GameData.diamonds - num * 20);
                    GameData.saveWheelTime(GameData.wheelTimeCount + num);
                    showMessage.showMsg(gameBuyBgRect, GameData.buySuccess);
                }
                break;
            }
            // Flushes whenever the quantity parsed as positive, including when diamonds were short
            // or buyIndex matched no case.
            GameData.FlushAllData();
        } catch (Exception) {
            showMessage.showMsg(gameBuyBgRect, GameData.inputNumber);
        }
    }
    /// <summary>
    /// Converts the menu layout from reference to screen units: positions are multiplied by the
    /// scale factors and sizes are taken from each texture and scaled. With scaleX 2.25 and scaleY
    /// 2.4, menuBeginRect moves from (205, 545) to (461.25, 1308).
    /// </summary>
    public void adjustGameMenu() {
        menuBeginRect.x *= scaleX;
        menuBeginRect.y *= scaleY;
        menuBeginRect.width = (float)menuBeginTexture.width * scaleX;
        menuBeginRect.height = (float)menuBeginTexture.height * scaleY;
        menuBeginBgRect.x *= scaleX;
        menuBeginBgRect.y *= scaleY;
        menuBeginBgRect.width = (float)menuBeginBgTexture.width * scaleX;
        menuBeginBgRect.height = (float)menuBeginBgTexture.height * scaleY;
        selectMotoBgRect.x *= scaleX;
        selectMotoBgRect.y *= scaleY;
        selectMotoBgRect.width = (float)selectMotoBgTexture.width * scaleX;
        selectMotoBgRect.height = (float)selectMotoBgTexture.height * scaleY;
        selectMotoRect.x *= scaleX;
        selectMotoRect.y *= scaleY;
        selectMotoRect.width = (float)selectMotoTexture.width * scaleX;
        selectMotoRect.height = (float)selectMotoTexture.height * scaleY;
        shopBgRect.x *= scaleX;
        shopBgRect.y *= scaleY;
        shopBgRect.width = (float)shopBgTexture.width * scaleX;
        shopBgRect.height = (float)shopBgTexture.height * scaleY;
        shopRect.x *= scaleX;
        shopRect.y *= scaleY;
        shopRect.width = (float)shopTexture.width * scaleX;
        shopRect.height = (float)shopTexture.height * scaleY;
        scoreBgRect.x *= scaleX;
        scoreBgRect.y *= scaleY;
        scoreBgRect.width = (float)scoreBgTexture.width * scaleX;
        scoreBgRect.height = (float)scoreBgTexture.height * scaleY;
        scoreRect.x *= scaleX;
        scoreRect.y *= scaleY;
        scoreRect.width = (float)scoreTexture.width * scaleX;
        scoreRect.height = (float)scoreTexture.height * scaleY;
        exitBgRect.x *= scaleX;
        exitBgRect.y *= scaleY;
        exitBgRect.width = (float)exitBgTexture.width * scaleX;
        exitBgRect.height = (float)exitBgTexture.height * scaleY;
        exitRect.x *= scaleX;
        exitRect.y *= scaleY;
        exitRect.width = (float)exitTexture.width * scaleX;
        exitRect.height = (float)exitTexture.height * scaleY;
        soundControlRect.x *= scaleX;
        soundControlRect.y *= scaleY;
        soundControlRect.width = (float)soundControlTexture.width * scaleX;
        soundControlRect.height = (float)soundControlTexture.height * scaleY;
        assuredDiskRect.x *= scaleX;
        assuredDiskRect.y *= scaleY;
        assuredDiskRect.width = (float)assuredDiskTexture.width * scaleX;
        assuredDiskRect.height = (float)assuredDiskTexture.height * scaleY;
    }
    /// <summary>
    /// The pause buttons borrow the menu background textures for their sizes, matching what drawGui
    /// draws in those rects.
    /// </summary>
    public void adjustGamePause() {
        pauseBgRect.x *= scaleX;
        pauseBgRect.y *= scaleY;
        pauseBgRect.width = (float)pauseBgTexture.width * scaleX;
        pauseBgRect.height = (float)pauseBgTexture.height * scaleY;
        pauseBackBgMenuRect.x *= scaleX;
        pauseBackBgMenuRect.y *= scaleY;
        pauseBackBgMenuRect.width = (float)selectMotoBgTexture.width * scaleX;
        pauseBackBgMenuRect.height = (float)selectMotoBgTexture.height * scaleY;
        pauseBackMenuRect.x *= scaleX;
        pauseBackMenuRect.y *= scaleY;
        pauseBackMenuRect.width = (float)pauseBackMenuTexture.width * scaleX;
        pauseBackMenuRect.height = (float)pauseBackMenuTexture.height * scaleY;
        pauseRetryBgMenuRect.x *= scaleX;
        pauseRetryBgMenuRect.y *= scaleY;
        pauseRetryBgMenuRect.width = (float)shopBgTexture.width * scaleX;
        pauseRetryBgMenuRect.height = (float)shopBgTexture.height * scaleY;
        pauseRetryMenuRect.x *= scaleX;
        pauseRetryMenuRect.y *= scaleY;
        pauseRetryMenuRect.width = (float)pauseRetryMenuTexture.width * scaleX;
        pauseRetryMenuRect.height = (float)pauseRetryMenuTexture.height * scaleY;
        resumeBgMenuRect.x *= scaleX;
        resumeBgMenuRect.y *= scaleY;
        resumeBgMenuRect.width = (float)menuBeginBgTexture.width * scaleX;
        resumeBgMenuRect.height = (float)menuBeginBgTexture.height * scaleY;
        resumeMenuRect.x *= scaleX;
        resumeMenuRect.y *= scaleY;
        resumeMenuRect.width = (float)resumeTexture.width * scaleX;
        resumeMenuRect.height = (float)resumeTexture.height * scaleY;
        pauseTitleRect.x *= scaleX;
        pauseTitleRect.y *= scaleY;
        pauseTitleRect.width = (float)pauseTitleTexture.width * scaleX;
        pauseTitleRect.height = (float)pauseTitleTexture.height * scaleY;
        pauseTitleLabelRect.x *= scaleX;
        pauseTitleLabelRect.y *= scaleY;
        pauseTitleLabelRect.width = (float)pauseTitleLabelTexture.width * scaleX;
        pauseTitleLabelRect.height = (float)pauseTitleLabelTexture.height * scaleY;
    }
    /// <summary>
    /// Game-over labels are sized from their textures; the four value anchors only have their
    /// positions scaled.
    /// </summary>
    public void adjustGameOver() {
        gameOverSumbitScoreRect.x *= scaleX;
        gameOverSumbitScoreRect.y *= scaleY;
        gameOverSumbitScoreRect.width = (float)gameOverSumbitScoreTexture.width * scaleX;
        gameOverSumbitScoreRect.height = (float)gameOverSumbitScoreTexture.height * scaleY;
        gameOverRetryRect.x *= scaleX;
        gameOverRetryRect.y *= scaleY;
        gameOverRetryRect.width = (float)gameOverRetryTexture.width * scaleX;
        gameOverRetryRect.height = (float)gameOverRetryTexture.height * scaleY;
        gameOverLableRect.x *= scaleX;
        gameOverLableRect.y *= scaleY;
        gameOverLableRect.width = (float)gameOverLableTexture.width * scaleX;
        gameOverLableRect.height = (float)gameOverLableTexture.height * scaleY;
        gameOverTimeRect.x *= scaleX;
        gameOverTimeRect.y *= scaleY;
        gameOverTimeRect.width = (float)gameOverTimeTexture.width * scaleX;
        gameOverTimeRect.height = (float)gameOverTimeTexture.height * scaleY;
        gameOverDistanceRect.x *= scaleX;
        gameOverDistanceRect.y *= scaleY;
        gameOverDistanceRect.width = (float)gameOverDistanceTexture.width * scaleX;
        gameOverDistanceRect.height = (float)gameOverDistanceTexture.height * scaleY;
        gameOverScoreRect.x *= scaleX;
        gameOverScoreRect.y *= scaleY;
        gameOverScoreRect.width = (float)gameOverScoreTexture.width * scaleX;
        gameOverScoreRect.height = (float)gameOverScoreTexture.height * scaleY;
        gameOverHighScoreRect.x *= scaleX;
        gameOverHighScoreRect.y *= scaleY;
        gameOverHighScoreRect.width = (float)gameOverHighScoreTexture.width * scaleX;
        gameOverHighScoreRect.height = (float)gameOverHighScoreTexture.height * scaleY;
        timeValueVec.x *= scaleX;
        timeValueVec.y *= scaleY;
        distanceValueVec.x *= scaleX;
        distanceValueVec.y *= scaleY;
        scoreValueVec.x *= scaleX;
        scoreValueVec.y *= scaleY;
        highScoreValueVec.x *= scaleX;
        highScoreValueVec.y *= scaleY;
    }
    /// <summary>
    /// Dashboard elements scale by scaleY on both axes and the dashboard is kept square, so it does
    /// not stretch on screens whose aspect differs from 480×800.
    /// </summary>
    public void adjustGamePlay() {
        dashboardRect.x *= scaleY;
        dashboardRect.y *= scaleY;
        dashboardRect.height = (float)dashboardTexture.height * scaleY;
        dashboardRect.width = dashboardRect.height;
        pauseGameRect.x *= scaleX;
        pauseGameRect.y *= scaleY;
        pauseGameRect.width = (float)pauseGameTexture.width * scaleX;
        pauseGameRect.height = (float)pauseGameTexture.height * scaleY;
        getScoreVec.x *= scaleX;
        getScoreVec.y *= scaleY;
        dashboardPointerPoint.x *= scaleY;
        dashboardPointerPoint.y *= scaleY;
        dashboardPointerRect.x *= scaleY;
        dashboardPointerRect.y *= scaleY;
        dashboardPointerRect.width = (float)dashboardPointerTexture.width * scaleY;
        dashboardPointerRect.height = (float)dashboardPointerTexture.height * scaleY;
        calibrationVector2.x *= scaleY;
        calibrationVector2.y *= scaleY;
        // The multiplier label starts right at the dashboard's scaled width, and its number starts
        // right after the label, so these must follow the dashboard sizing above.
        XRect.x = dashboardRect.width;
        XRect.y *= scaleY;
        XRect.width = (float)XTexture.width * scaleX;
        XRect.height = (float)XTexture.height * scaleY;
        XNumberVec2.x = XRect.x + XRect.width;
        XNumberVec2.y *= scaleY;
        gamePlayDiamondsRect.x *= scaleX;
        gamePlayDiamondsRect.y *= scaleY;
        // The in-game diamond icon uses scaleY for its width too, so it keeps the texture's
        // proportions.
        gamePlayDiamondsRect.width = (float)diamondsTexture.width * scaleY;
        gamePlayDiamondsRect.height = (float)diamondsTexture.height * scaleY;
        gamePlayDiamondsVec.x *= scaleX;
        gamePlayDiamondsVec.y *= scaleY;
        speedNumberVec.x *= scaleY;
        speedNumberVec.y *= scaleY;
        propsButtonBgRect.x *= scaleX;
        propsButtonBgRect.y *= scaleY;
        propsButtonBgRect.width = (float)propsButtonBgTexture.width * scaleX;
        propsButtonBgRect.height = (float)propsButtonBgTexture.height * scaleY;
        // Spacing values are scaled like positions so the stacked prop buttons keep their
        // reference gaps.
        propsButtonBgSpace *= scaleY;
        propsButtonIconRect.x *= scaleX;
        propsButtonIconRect.y *= scaleY;
        propsButtonIconRect.width = (float)grenadeIconTexture.width * scaleX;
        propsButtonIconRect.height = (float)grenadeIconTexture.height * scaleY;
        SpeedUpRect.x *= scaleX;
        SpeedUpRect.y *= scaleY;
        SpeedUpRect.width = (float)SpeedUpTexture.width * scaleX;
        SpeedUpRect.height = (float)SpeedUpTexture.height * scaleY;
    }
    /// <summary>
    /// Scales the shared shop layout used by both shop screens, including the row pitches and the
    /// pressed-button offset.
    /// </summary>
    public void adjustGameShop() {
        storeBgRect.x *= scaleX;
        storeBgRect.y *= scaleY;
        storeBgRect.width = (float)storeBgTexture.width * scaleX;
        storeBgRect.height = (float)storeBgTexture.height * scaleY;
        // Centres the title horizontally: (480 - texture width) × scaleX / 2; a 200-wide texture
        // starts at 140 × scaleX.
        storeLabelRect.x = (float)(480 - storeLabelTexture.width) * scaleX / 2f;
        storeLabelRect.y *= scaleY;
        storeLabelRect.width = (float)storeLabelTexture.width * scaleX;
        storeLabelRect.height = (float)storeLabelTexture.height * scaleY;
        propsBgRect.x *= scaleX;
        propsBgRect.y *= scaleY;
        propsBgRect.width = (float)propsBgTexture.width * scaleX;
        propsBgRect.height = (float)propsBgTexture.height * scaleY;
        propsRect.x *= scaleX;
        propsRect.y *= scaleY;
        propsRect.width = (float)propsTexture.width * scaleX;
        propsRect.height = (float)propsTexture.height * scaleY;
        buyDiamondsBgRect.x *= scaleX;
        buyDiamondsBgRect.y *= scaleY;
        buyDiamondsBgRect.width = (float)buyDiamondsBgTexture.width * scaleX;
        buyDiamondsBgRect.height = (float)buyDiamondsBgTexture.height * scaleY;
        buyDiamondsRect.x *= scaleX;
        buyDiamondsRect.y *= scaleY;
        buyDiamondsRect.width = (float)buyDiamondsTexture.width * scaleX;
        buyDiamondsRect.height = (float)buyDiamondsTexture.height * scaleY;
        yellowBgRect.x *= scaleX;
        yellowBgRect.y *= scaleY;
        yellowBgRect.width = (float)yellowBgTexture.width * scaleX;
        yellowBgRect.height = (float)yellowBgTexture.height * scaleY;
        grenadeRect.x *= scaleX;
        grenadeRect.y *= scaleY;
        grenadeRect.width = (float)grenadeTexture.width * scaleX;
        grenadeRect.height = (float)grenadeTexture.height * scaleY;
        diamondsRect.x *= scaleX;
        diamondsRect.y *= scaleY;
        diamondsRect.width = (float)diamondsTexture.width * scaleX;
        diamondsRect.height = (float)diamondsTexture.height * scaleY;
        diamondsVec2.x *= scaleX;
        diamondsVec2.y *= scaleY;
        buyButtonBgRect.x *= scaleX;
        buyButtonBgRect.y *= scaleY;
        buyButtonBgRect.width = (float)buyButtonBgTexture.width * scaleX;
        buyButtonBgRect.height = (float)buyButtonBgTexture.height * scaleY;
        buyButtonRect.x *= scaleX;
        buyButtonRect.y *= scaleY;
        buyButtonRect.width = (float)buyButtonTexture.width * scaleX;
        buyButtonRect.height = (float)buyButtonTexture.height * scaleY;
        // The row pitch is vertical, so only scaleY applies: 62 becomes 148.8 at scaleY 2.4.
        yellowBgSpace *= scaleY;
        particleGunRect.x *= scaleX;
        particleGunRect.y *= scaleY;
        particleGunRect.width = (float)particleGunTexture.width * scaleX;
        particleGunRect.height = (float)particleGunTexture.height * scaleY;
        wheelTimeRect.x *= scaleX;
        wheelTimeRect.y *= scaleY;
        wheelTimeRect.width = (float)wheelTimeTexture.width * scaleX;
        wheelTimeRect.height = (float)wheelTimeTexture.height * scaleY;
        packageBgRect.x *= scaleX;
        packageBgRect.y *= scaleY;
        packageBgRect.width = (float)propsBgTexture.width * scaleX;
        packageBgRect.height = (float)propsBgTexture.height * scaleY;
        packageRect.x *= scaleX;
        packageRect.y *= scaleY;
        packageRect.width = (float)packageTexture.width * scaleX;
        packageRect.height = (float)packageTexture.height * scaleY;
        packageItemBgRect.x *= scaleX;
        packageItemBgRect.y *= scaleY;
        packageItemBgRect.width = (float)packageItemBgTexture.width * scaleX;
        packageItemBgRect.height = (float)packageItemBgTexture.height * scaleY;
        propsNameRect.x *= scaleX;
        propsNameRect.y *= scaleY;
        propsNameRect.width = (float)propsNameTexture.width * scaleX;
        propsNameRect.height = (float)propsNameTexture.height * scaleY;
        propsCountRect.x *= scaleX;
        propsCountRect.y *= scaleY;
        propsCountRect.width = (float)propsCountTexture.width * scaleX;
        propsCountRect.height = (float)propsCountTexture.height * scaleY;
        yellowBgSpace2 *= scaleY;
        countX *= scaleX;
        diamondsRemainVec.x *= scaleX;
        diamondsRemainVec.y *= scaleY;
        diamondsRemainRect.x *= scaleX;
        diamondsRemainRect.y *= scaleY;
        diamondsRemainRect.width = (float)diamondsTexture.width * scaleX;
        diamondsRemainRect.height = (float)diamondsTexture.height * scaleY;
        backBgRect.x *= scaleX;
        backBgRect.y *= scaleY;
        backBgRect.width = (float)backBgTexture.width * scaleX;
        backBgRect.height = (float)backBgTexture.height * scaleY;
        // The pressed offset is scaled here, so drawButton offsets elsewhere also depend on this
        // method having run.
        buttonPressedMove *= scaleX;
        grenadeIconRect.x *= scaleX;
        grenadeIconRect.y *= scaleY;
        grenadeIconRect.width = (float)grenadeIconTexture.width * scaleX;
        grenadeIconRect.height = (float)grenadeIconTexture.height * scaleY;
    }
    /// <summary>
    /// Buy dialog rects. The close area, input field and description have fixed reference sizes, so
    /// width and height are scaled rather than read from textures.
    /// </summary>
    public void adjustGameBuy() {
        gameBuyBgRect.x *= scaleX;
        gameBuyBgRect.y *= scaleY;
        gameBuyBgRect.width = (float)gameBuyBgTexture.width * scaleX;
        gameBuyBgRect.height = (float)gameBuyBgTexture.height * scaleY;
        closeGameBuyRect.x *= scaleX;
        closeGameBuyRect.y *= scaleY;
        closeGameBuyRect.width *= scaleX;
        closeGameBuyRect.height *= scaleY;
        gameBuyLabelRect.x *= scaleX;
        gameBuyLabelRect.y *= scaleY;
        gameBuyLabelRect.width = (float)gameBuyLabelTexture.width * scaleX;
        gameBuyLabelRect.height = (float)gameBuyLabelTexture.height * scaleY;
        gameBuyBuyBgButton.x *= scaleX;
        gameBuyBuyBgButton.y *= scaleY;
        gameBuyBuyBgButton.width = (float)buyButtonBgTexture.width * scaleX;
        gameBuyBuyBgButton.height = (float)buyButtonBgTexture.height * scaleY;
        gameBuyBuyButton.x *= scaleX;
        gameBuyBuyButton.y *= scaleY;
        gameBuyBuyButton.width = (float)buyButtonTexture.width * scaleX;
        gameBuyBuyButton.height = (float)buyButtonTexture.height * scaleY;
        inputRect.x *= scaleX;
        inputRect.y *= scaleY;
        inputRect.width *= scaleX;
        inputRect.height *= scaleY;
        propsDesc.x *= scaleX;
        propsDesc.y *= scaleY;
        propsDesc.width *= scaleX;
        propsDesc.height *= scaleY;
    }
    /// <summary>
    /// Diamond shop layout for the pack icons, amounts, price sign and extra buttons. The
    /// remove-ads and get-diamonds rects get their row offsets added when drawn.
    /// </summary>
    public void adjustGameBuyDiamonds() {
        diamondsBuyRect.x *= scaleX;
        diamondsBuyRect.y *= scaleY;
        diamondsBuyRect.width = (float)diamondsTexture.width * scaleX;
        diamondsBuyRect.height = (float)diamondsTexture.height * scaleY;
        diamondsBuyCountVec.x *= scaleX;
        diamondsBuyCountVec.y *= scaleY;
        rmbRect.x *= scaleX;
        rmbRect.y *= scaleY;
        rmbRect.width = (float)rmbTexture.width * scaleX;
        rmbRect.height = (float)rmbTexture.height * scaleY;
        priceVect.x *= scaleX;
        priceVect.y *= scaleY;
        removeAdsButtonRect.x *= scaleX;
        removeAdsButtonRect.y *= scaleY;
        removeAdsButtonRect.width = (float)removeAdsButtonTexture.width * scaleX;
        removeAdsButtonRect.height = (float)removeAdsButtonTexture.height * scaleY;
        getDiamondsButtonRect.x *= scaleX;
        getDiamondsButtonRect.y *= scaleY;
        getDiamondsButtonRect.width = (float)getDiamondsButtonTexture.width * scaleX;
        getDiamondsButtonRect.height = (float)getDiamondsButtonTexture.height * scaleY;
        closeBuyDiamondsRect.x *= scaleX;
        closeBuyDiamondsRect.y *= scaleY;
        closeBuyDiamondsRect.width = (float)closeBuyDiamonsTexture.width * scaleX;
        closeBuyDiamondsRect.height = (float)closeBuyDiamonsTexture.height * scaleY;
    }
    /// <summary>
    /// Bike selection layout; the start button is sized from the locked texture, and the unlocked
    /// texture is drawn into the same rect.
    /// </summary>
    public void adjustGameSelectMoto() {
        selectMotoBackButtonRect.x *= scaleX;
        selectMotoBackButtonRect.y *= scaleY;
        selectMotoBackButtonRect.width = (float)selectMotoBackButtonTexture.width * scaleX;
        selectMotoBackButtonRect.height = (float)selectMotoBackButtonTexture.height * scaleY;
        selectMotoLabelRect.x *= scaleX;
        selectMotoLabelRect.y *= scaleY;
        selectMotoLabelRect.width = (float)selectMotoLabelTexture.width * scaleX;
        selectMotoLabelRect.height = (float)selectMotoLabelTexture.height * scaleY;
        selectMotoToShopButtonRect.x *= scaleX;
        selectMotoToShopButtonRect.y *= scaleY;
        selectMotoToShopButtonRect.width = (float)selectMotoToShopButtonTexture.width * scaleX;
        selectMotoToShopButtonRect.height = (float)selectMotoToShopButtonTexture.height * scaleY;
        selectMotoToShopButtonLabelRect.x *= scaleX;
        selectMotoToShopButtonLabelRect.y *= scaleY;
        selectMotoToShopButtonLabelRect.width = (float)selectMotoToShopButtonLabelTexture.width * scaleX;
        selectMotoToShopButtonLabelRect.height = (float)selectMotoToShopButtonLabelTexture.height * scaleY;
        preMotoRect.x *= scaleX;
        preMotoRect.y *= scaleY;
        preMotoRect.width = (float)preMotoTexture.width * scaleX;
        preMotoRect.height = (float)preMotoTexture.height * scaleY;
        nextMotoRect.x *= scaleX;
        nextMotoRect.y *= scaleY;
        nextMotoRect.width = (float)nextMotoTexture.width * scaleX;
        nextMotoRect.height = (float)nextMotoTexture.height * scaleY;
        lockRect.x *= scaleX;
        lockRect.y *= scaleY;
        lockRect.width = (float)lockTexture.width * scaleX;
        lockRect.height = (float)lockTexture.height * scaleY;
        selectMotoStartRect.x *= scaleX;
        selectMotoStartRect.y *= scaleY;
        // Both start textures share this rect, so they are expected to have the same size.
        selectMotoStartRect.width = (float)selectMotoStartLockTexture.width * scaleX;
        selectMotoStartRect.height = (float)selectMotoStartLockTexture.height * scaleY;
        selectMotoDiamond.x *= scaleX;
        selectMotoDiamond.y *= scaleY;
        selectMotoDiamond.width = (float)diamondsTexture.width * scaleX;
        selectMotoDiamond.height = (float)diamondsTexture.height * scaleY;
        motoNeedDiamondsVec.x *= scaleX;
        motoNeedDiamondsVec.y *= scaleY;
    }
    /// <summary>
    /// Point-in-rect test with all four edges inclusive; it has no side effects, unlike
    /// inButtonRect.
    /// </summary>
    public bool inRect(Vector2 pos, Rect rect) {
        if (pos.x >= rect.x && pos.x <= rect.x + rect.width && pos.y >= rect.y && pos.y <= rect.y + rect.height) {
            return true;
        }
        return false;
    }
    /// <summary>
    /// Same inclusive test as inRect, but a hit also consumes the release by resetting
    /// touchUpPosition to (0,0), so later checks in the same or following passes do not fire on it
    /// again.
    /// </summary>
    public bool inButtonRect(Vector2 pos, Rect rect) {
        if (pos.x >= rect.x && pos.x <= rect.x + rect.width && pos.y >= rect.y && pos.y <= rect.y + rect.height) {
            touchUpPosition.x = touchUpPosition.y = 0f;
            return true;
        }
        return false;
    }
    /// <summary>
    /// Draws a two-layer button, a background and an optional label, offset down and right by
    /// buttonPressedMove while the current press lies in the background rect. It only draws;
    /// callers hit-test separately.
    /// </summary>
    public void drawButton(ref Rect rectButtonBg, ref Texture textureBg, ref Rect rectButton, ref Texture texture, bool hasText = true) {
        if (inRect(touchDownPosition, rectButtonBg)) {
            rect = rectButtonBg;
            rect.x += buttonPressedMove;
            rect.y += buttonPressedMove;
            GUI.DrawTexture(rect, textureBg);
            if (hasText) {
                rect = rectButton;
                rect.x += buttonPressedMove;
                rect.y += buttonPressedMove;
                GUI.DrawTexture(rect, texture);
            }
        } else {
            GUI.DrawTexture(rectButtonBg, textureBg);
            if (hasText) {
                GUI.DrawTexture(rectButton, texture);
            }
        }
    }
    /// <summary>
    /// Like drawButton, but the press is tested against trueRect, usually an innerRect of the
    /// background, and the result is whether the release lies in trueRect, which consumes it.
    /// </summary>
    public bool drawButton2(ref Rect trueRect, ref Rect rectButtonBg, ref Texture textureBg, ref Rect rectButton, ref Texture texture, bool hasText = true) {
        if (inRect(touchDownPosition, trueRect)) {
            rect = rectButtonBg;
            rect.x += buttonPressedMove;
            rect.y += buttonPressedMove;
            GUI.DrawTexture(rect, textureBg);
            if (hasText) {
                rect = rectButton;
                rect.x += buttonPressedMove;
                rect.y += buttonPressedMove;
                GUI.DrawTexture(rect, texture);
            }
        } else {
            GUI.DrawTexture(rectButtonBg, textureBg);
            if (hasText) {
                GUI.DrawTexture(rectButton, texture);
            }
        }
        // The drawing above uses touchDownPosition and only this line reads touchUpPosition, so a
        // button draws pressed while held and acts once on release.
        return inButtonRect(touchUpPosition, trueRect);
    }
    /// <summary>
    /// Credits points times GameData.onePointGetDiamonds diamonds, shows the amount and flushes;
    /// with a rate of 20, "5" adds 100. int.Parse throws on a non-numeric string before anything is
    /// credited.
    /// </summary>
    public void AddPointsByAD(string points) {
        int pointCount = int.Parse(points);
        showMessage.showMsg(gameBuyBgRect, "Get diamonds:" + pointCount * GameData.onePointGetDiamonds);
        GameData.saveDiamonds(GameData.diamonds + pointCount * GameData.onePointGetDiamonds);
        GameData.FlushAllData();
    }
    /// <summary>
    /// Credits diamonds for a finished payment. pid is interpreted in the same form doPay sent for
    /// the current language: a pack index on zhCN, a product key otherwise.
    /// </summary>
    public void PaySuccess(string pid) {
        int num = 0;
        // On zhCN pid must parse as an integer; 0 to 5 pick Diamonds1 to Diamonds6, for example
        // "3" adds 25000. A non-numeric pid makes int.Parse throw before anything is credited.
        if (isZhCN) {
            int num2 = int.Parse(pid);
            int num3 = num2;
            switch (num3) {
            case 0:
                num = Diamonds1;
                break;
            case 1:
                num = Diamonds2;
                break;
            case 2:
                num = Diamonds3;
                break;
            case 3:
                num = Diamonds4;
                break;
            case 4:
                num = Diamonds5;
                break;
            case 5:
                num = Diamonds6;
                break;
            // Any other parsed index credits 3000 diamonds.
            default:
                num = 3000;
                break;
            }
            GameData.saveDiamonds(GameData.diamonds + num);
            GameData.FlushAllData();
            showMessage.showMsg(gameBuyBgRect, "Get diamonds:" + num);
        } else {
            if (pid.Equals(KeyDiamonds1)) {
                num = Diamonds1;
            } else if (pid.Equals(KeyDiamonds2)) {
                num = Diamonds2;
            } else if (pid.Equals(KeyDiamonds3)) {
                num = Diamonds3;
            } else if (pid.Equals(KeyDiamonds4)) {
                num = Diamonds4;
            } else if (pid.Equals(KeyDiamonds5)) {
                num = Diamonds5;
            } else if (pid.Equals(KeyDiamonds6)) {
                num = Diamonds6;
            } else if (pid.Equals(MONISUCCESS)) {
                num = Diamonds1;
            } else {
                num = 3000;
            }
            GameData.saveDiamonds(GameData.diamonds + num);
            GameData.FlushAllData();
            showMessage.showMsg(gameBuyBgRect, "Get diamonds:" + num);
        }
    }
}
