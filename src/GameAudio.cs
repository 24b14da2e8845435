using UnityEngine;
// plays the game's sounds on GameGUI's broadcasts, only while the sound is on
public class GameAudio : MonoBehaviour {
    public AudioSource clickAudio;
    public AudioSource motoAudio;
    private void Start() {
        Messenger.AddListener("clickAudio", playClick);
        Messenger.AddListener("StartMotoAudio", playMoto);
        Messenger.AddListener("StopGamePlayAudio", stopMoto);
    }
    private void playClick() {
        if (GameData.isSound) {
            clickAudio.Play();
        }
    }
    private void playMoto() {
        if (GameData.isSound) {
            motoAudio.Play();
        }
    }
    private void stopMoto() {
        motoAudio.Stop();
    }
}
