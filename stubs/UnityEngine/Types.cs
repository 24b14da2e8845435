// Plain stand-in of the Unity engine (not the engine): the value types and small statics that the game's
// scripts call. Screen, Time and Input are set by the host's part (example/), not by a device.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine {
    public struct Vector2 {
        public float x;
        public float y;
        public static Vector2 zero { get { return new Vector2(0f, 0f); } }
        public Vector2(float x, float y) {
            this.x = x;
            this.y = y;
        }
        public static implicit operator Vector2(Vector3 v) { return new Vector2(v.x, v.y); }
        public override string ToString() { return "(" + x + ", " + y + ")"; }
    }

    public struct Vector3 {
        public float x;
        public float y;
        public float z;
        public static Vector3 up { get { return new Vector3(0f, 1f, 0f); } }
        public Vector3(float x, float y, float z) {
            this.x = x;
            this.y = y;
            this.z = z;
        }
        public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
        public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
        public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }
        public static float Distance(Vector3 a, Vector3 b) {
            Vector3 d = a - b;
            return (float)Math.Sqrt(d.x * d.x + d.y * d.y + d.z * d.z);
        }
        public override string ToString() { return "(" + x + ", " + y + ", " + z + ")"; }
    }

    public struct Quaternion {
        public static Quaternion identity { get { return new Quaternion(); } }
    }

    public struct Rect {
        public float x;
        public float y;
        public float width;
        public float height;
        public Rect(float x, float y, float width, float height) {
            this.x = x;
            this.y = y;
            this.width = width;
            this.height = height;
        }
        public override string ToString() { return "(" + x + ", " + y + ", " + width + "x" + height + ")"; }
    }

    public static class Mathf {
        public static float Min(float a, float b) { return Math.Min(a, b); }
        public static float Max(float a, float b) { return Math.Max(a, b); }
        public static float Abs(float f) { return Math.Abs(f); }
        public static float Clamp(float value, float min, float max) { return Math.Min(Math.Max(value, min), max); }
    }

    public static class Random {
        // the scene's own sequence: Engine.reset starts it again, so a scene plays the same each time
        internal static System.Random sequence = new System.Random(0);
        public static int Range(int min, int max) { return sequence.Next(min, max); }
    }

    public static class Screen {
        /// <summary>
        /// Fixed at 480 by 800 unless assigned, unlike Unity, where these are read-only and report
        /// the device's screen.
        /// </summary>
        public static int width = 480;
        public static int height = 800;
    }

    public static class Time {
        public static float time;
        /// <summary>
        /// Each frame counts as a fixed 0.05 seconds here, unlike Unity, which measures the real
        /// time between frames.
        /// </summary>
        public static float deltaTime = 0.05f;
    }

    public static class Debug {
        public static void Log(object message) { Console.WriteLine(message); }
    }

    public static class Application {
        public static string persistentDataPath =
            Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "unity-stand-in");
        /// <summary>
        /// This stub only sets Engine.quit, whereas Unity closes the player.
        /// </summary>
        public static void Quit() { Engine.quit = true; }
    }

    public enum KeyCode { None, Tab, Escape }

    public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

    public struct Touch {
        public TouchPhase phase;
        public Vector2 position;
    }

    public static class Input {
        public static Vector3 mousePosition;
        public static Vector3 acceleration;
        public static readonly List<Touch> touches = new List<Touch>();
        private static bool mouseDown;
        private static bool mouseUp;
        private static KeyCode keyDown;
        internal static string typed = string.Empty;
        public static int touchCount { get { return touches.Count; } }
        public static Touch GetTouch(int index) { return touches[index]; }
        /// <summary>
        /// Only button 0 ever reads as pressed in this stub; Unity reports the other buttons too.
        /// </summary>
        public static bool GetMouseButtonDown(int button) { return button == 0 && mouseDown; }
        public static bool GetMouseButtonUp(int button) { return button == 0 && mouseUp; }
        /// <summary>
        /// Only one key reads as pressed per frame, the last one passed to key, unlike Unity, which
        /// tracks every key at once.
        /// </summary>
        public static bool GetKeyDown(KeyCode key) { return key == keyDown; }

        // the host's part: a screen point with its origin at the top left, as the screen is drawn
        public static void press(float x, float y) {
            mousePosition = new Vector3(x, Screen.height - y, 0f);
            mouseDown = true;
        }
        public static void release(float x, float y) {
            mousePosition = new Vector3(x, Screen.height - y, 0f);
            mouseUp = true;
        }
        public static void key(KeyCode code) { keyDown = code; }
        // characters for the focused text field; '\b' deletes the last one
        public static void type(string text) { typed += text; }
        internal static void endFrame() {
            mouseDown = mouseUp = false;
            keyDown = KeyCode.None;
            typed = string.Empty;
            touches.Clear();
        }
    }
}
