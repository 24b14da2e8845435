// The start: the host's part and no more. It builds the scene in code, as the engine would load it, with
// blank placeholder art, then runs the engine's frame loop on commands read one a line:
//   tap X Y (a screen point, origin at the top left: pressed on one frame, released on the next, and
//   one frame more to draw what that did),
//   key Escape | key Tab, type TEXT (\b deletes), tilt X, wait N (frames), quit.
// After each command it prints the screen as text; the host stand-in prints what it receives.
// Nothing here answers the host's package name, so the game refuses at GameGUI.Start's first line.
using System;
using System.Globalization;
using System.IO;
using System.Reflection;
using UnityEngine;

public static class Program {
    public static void Main() {
        buildScene();
        run(Console.In, Console.Out);
    }
    public static GameGUI buildScene() {
        Engine.reset();
        new GameObject("SelectMotoCamera").AddComponent<Camera>();
        GameObject mainCamera = new GameObject("Main Camera");
        mainCamera.AddComponent<Camera>();
        mainCamera.transform.position = new Vector3(0f, 3f, -6f);
        new GameObject("Player");
        GameObject car = Engine.prefab(new GameObject("Car"));
        GameObject[] motos = new GameObject[4];
        for (int i = 0; i < motos.Length; i++) {
            GameObject moto = new GameObject("Moto" + (i + 1));
            moto.AddComponent<Moto>().cars = new GameObject[] { car };
            moto.AddComponent<BoxCollider>();
            child(moto, "GameObject").AddComponent<BoxCollider>();
            child(moto, "WeiQi");
            child(moto, "IdleWeiQi");
            motos[i] = Engine.prefab(moto);
        }
        GameObject gameGuiObject = new GameObject("GameGUI");
        GameGUI gameGui = gameGuiObject.AddComponent<GameGUI>();
        gameGui.myGuiSkin = new GUISkin();
        gameGui.motos = motos;
        placeholders(gameGui, string.Empty);
        placeholders(gameGuiObject.AddComponent<GameGUIEN>(), "GameGUIEN.");
        GameObject audio = new GameObject("GameAudio");
        GameAudio gameAudio = audio.AddComponent<GameAudio>();
        gameAudio.clickAudio = audio.AddComponent<AudioSource>();
        gameAudio.motoAudio = audio.AddComponent<AudioSource>();
        return gameGui;
    }
    private static GameObject child(GameObject parent, string name) {
        GameObject gameObject = new GameObject(name);
        gameObject.transform.SetParent(parent.transform);
        return gameObject;
    }
    // missing art: every texture field gets a blank 64x64 texture named after it
    private static void placeholders(object script, string prefix) {
        foreach (FieldInfo field in script.GetType().GetFields()) {
            if (typeof(Texture).IsAssignableFrom(field.FieldType)) {
                field.SetValue(script, new Texture2D(64, 64) { name = prefix + field.Name });
            }
        }
    }
    public static void run(TextReader input, TextWriter output) {
        string line;
        while (!Engine.quit && (line = input.ReadLine()) != null) {
            string[] words = line.Trim().Split(' ', 2);
            string rest = words.Length > 1 ? words[1] : string.Empty;
            switch (words[0]) {
            case "tap":
                string[] point = rest.Split(' ');
                float x = float.Parse(point[0], CultureInfo.InvariantCulture);
                float y = float.Parse(point[1], CultureInfo.InvariantCulture);
                Input.press(x, y);
                Engine.frame();
                Input.release(x, y);
                Engine.frame();
                Engine.frame();
                break;
            case "key":
                Input.key(Enum.Parse<KeyCode>(rest));
                Engine.frame();
                break;
            case "type":
                Input.type(rest.Replace("\\b", "\b"));
                Engine.frame();
                break;
            case "tilt":
                Input.acceleration = new Vector3(float.Parse(rest, CultureInfo.InvariantCulture), 0f, 0f);
                Engine.frame();
                break;
            case "wait":
                for (int i = int.Parse(rest); i > 0; i--) {
                    Engine.frame();
                }
                break;
            case "quit":
                return;
            default:
                output.WriteLine("commands: tap X Y, key Escape, key Tab, type TEXT, tilt X, wait N, quit");
                continue;
            }
            output.WriteLine("== " + GameData.gameState + " at " + Time.time.ToString("0.00") + "s");
            foreach (Drawn drawn in GUI.drawn) {
                output.WriteLine(drawn);
            }
        }
    }
}
