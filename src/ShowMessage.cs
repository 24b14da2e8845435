/*
 * Shows one text box for showSeconds after showMsg. A later call replaces it, and DoShowMsg must
 * run in every GUI pass that should draw it.
 */
using UnityEngine;
public class ShowMessage {
    public float showSeconds = 3f;
    private string msg;
    private Rect msgRect;
    private float showTime;
    public void showMsg(Rect rect, string text) {
        msgRect = rect;
        msg = text;
        showTime = Time.time;
    }
    public void DoShowMsg() {
        if (msg != null && Time.time - showTime < showSeconds) {
            GUI.Box(msgRect, msg);
        }
    }
}
