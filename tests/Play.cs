using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// the game as the example joins it: its scene and frame loop, behind the package check, which the test's
// own call answers; each test starts from a known GameData
public static class Play {
    static Play() {
        Application.persistentDataPath = Path.Combine(Path.GetTempPath(), "moto-tests-" + Guid.NewGuid());
    }
    public static GameGUI start(bool zhCN = false, int diamonds = 0, int playGameCount = 0) {
        GameData.gameState = GAMESTATE.GameMenu;
        GameData.moveYPerSecond = 50f;
        GameData.highScore = 0f;
        GameData.diamonds = diamonds;
        GameData.grenadeCount = GameData.particleBombCount = GameData.wheelTimeCount = 3;
        GameData.bMoto2 = GameData.bMoto3 = GameData.bMoto4 = false;
        GameData.indexMoto = 0;
        GameData.isSound = true;
        GameData.playGameCount = playGameCount;
        GameGUI.touchDownPosition = GameGUI.touchUpPosition = Vector2.zero;
        Input.acceleration = new Vector3();
        GameGUI gui = Program.buildScene();
        AndroidJavaObject.answers["getPackageName"] = GameData.packageName;
        AndroidJavaObject.answers["isZhCN"] = zhCN;
        run("wait 1");
        return gui;
    }
    public static void run(string commands) {
        Program.run(new StringReader(commands), TextWriter.Null);
    }
    public static Drawn[] drawn(string text) {
        return GUI.drawn.Where(d => d.text == text).ToArray();
    }
    public static bool shows(string text) {
        return drawn(text).Length > 0;
    }
    public static void tap(string texture, int index = 0) {
        Rect r = drawn(texture)[index].rect;
        run(FormattableString.Invariant($"tap {r.x + r.width / 2} {r.y + r.height / 2}"));
    }
    // a number as the screen shows it: the cells drawn from the strip, left to right
    public static string number(string texture, float y) {
        return string.Concat(drawn(texture).Where(d => d.rect.y == y).OrderBy(d => d.rect.x).Select(d => (int)Math.Round(d.texCoords.x / d.texCoords.width)));
    }
    public static GameObject[] cars() {
        return Engine.objects.Where(o => o.name == "Car(Clone)").ToArray();
    }
    // from the menu to a ride on the first moto
    public static Moto ride(GameGUI gui) {
        tap("menuBeginBgTexture");
        tap("GameGUIEN.selectMotoStartUnLockTexture");
        run("wait 1");
        return gui.playerJs;
    }
}
