// Plain stand-in of the engine's Java bridge and of the Android host behind it (the activity with its
// billing, leaderboard, dialog and ad services), not rebuilt: every call is printed and recorded in
// AndroidJavaObject.calls. Call<T> answers null, false or 0 unless a test's own call has put an answer for
// that method in AndroidJavaObject.answers. It never pays, never awards points and gives no package name.
using System;
using System.Collections.Generic;

namespace UnityEngine {
    public class AndroidJavaObject {
        public static readonly List<string> calls = new List<string>();
        public static readonly Dictionary<string, object> answers = new Dictionary<string, object>();

        public void Call(string methodName, params object[] args) { record(methodName, args); }
        public T Call<T>(string methodName, params object[] args) {
            record(methodName, args);
            object answer;
            return answers.TryGetValue(methodName, out answer) ? (T)answer : default(T);
        }
        private static void record(string methodName, object[] args) {
            string call = methodName + "(" + string.Join(", ", args) + ")";
            calls.Add(call);
            Console.WriteLine("android: " + call);
        }
    }

    public class AndroidJavaClass : AndroidJavaObject {
        public AndroidJavaClass(string className) {
        }
        // the only static the scripts read is UnityPlayer's currentActivity
        public T GetStatic<T>(string fieldName) { return (T)(object)new AndroidJavaObject(); }
    }
}
