using UnityEngine;
// calls into the Android activity: each method calls the activity's method of the same name
public class U3DCallAndroid {
    private static AndroidJavaObject currentActivity() {
        AndroidJavaClass unityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        return unityPlayer.GetStatic<AndroidJavaObject>("currentActivity");
    }
    // the game runs only as the package it was published as
    public static bool isValidPackage() {
        return GameData.packageName.Equals(currentActivity().Call<string>("getPackageName"));
    }
    public static bool isZhCN() {
        return currentActivity().Call<bool>("isZhCN");
    }
    public static void showMsgDialog(string title, string msg, string type, string ok, string cancel) {
        currentActivity().Call("showMsgDialog", title, msg, type, ok, cancel);
    }
    public static void openLeaderboard(int score) {
        currentActivity().Call("openLeaderboard", score);
    }
    public static void submitScore(int score) {
        currentActivity().Call("submitScore", score);
    }
    public static void startAlipay(string subject, string price, string id) {
        currentActivity().Call("startAlipay", subject, price, id);
    }
    public static void startCheckOut(string productId, string title, string desc) {
        currentActivity().Call("startCheckOut", productId, title, desc);
    }
}
