/*
 * Holds a second, English set of screen textures beside GameGUI on the same GameObject and, one
 * screen at a time, copies them over GameGUI's fields of the same names. Each adjust method looks
 * GameGUI up afresh and assigns references only, so GameGUI then draws these very Texture objects,
 * and a field left null here clears GameGUI's. The methods share no state and need no order, but
 * each needs GameGUI on the same object, because otherwise GetComponent returns null and the first
 * assignment throws.
 */
using UnityEngine;
// the English art: each adjust method hands its screen's English textures to GameGUI
public class GameGUIEN : MonoBehaviour {
    /// <summary>
    /// Public so the scene fills them. In Program's scene each gets a blank 64x64 texture named
    /// GameGUIEN. plus the field's name, so the printed screen shows which set is drawn.
    /// </summary>
    public Texture menuBeginTexture;
    public Texture selectMotoTexture;
    public Texture shopTexture;
    public Texture scoreTexture;
    public Texture exitTexture;
    public Texture storeLabelTexture;
    public Texture propsTexture;
    public Texture buyDiamondsTexture;
    public Texture grenadeTexture;
    public Texture buyButtonTexture;
    public Texture particleGunTexture;
    public Texture wheelTimeTexture;
    public Texture packageTexture;
    public Texture propsNameTexture;
    public Texture propsCountTexture;
    public Texture selectMotoLabelTexture;
    public Texture selectMotoToShopButtonLabelTexture;
    public Texture selectMotoStartLockTexture;
    public Texture selectMotoStartUnLockTexture;
    public Texture pauseBackMenuTexture;
    public Texture pauseRetryMenuTexture;
    public Texture resumeTexture;
    public Texture pauseTitleLabelTexture;
    public Texture gameOverSumbitScoreTexture;
    public Texture gameOverRetryTexture;
    public Texture gameOverLableTexture;
    public Texture gameOverTimeTexture;
    public Texture gameOverDistanceTexture;
    public Texture gameOverScoreTexture;
    public Texture gameOverHighScoreTexture;
    public void adjustMenuBegin() {
        GameGUI gameGui = GetComponent<GameGUI>();
        gameGui.menuBeginTexture = menuBeginTexture;
        gameGui.selectMotoTexture = selectMotoTexture;
        gameGui.shopTexture = shopTexture;
        gameGui.scoreTexture = scoreTexture;
        gameGui.exitTexture = exitTexture;
    }
    /// <summary>
    /// Swaps all ten shop textures in one call and leaves the other screens' fields as they were.
    /// </summary>
    public void adjustShop() {
        GameGUI gameGui = GetComponent<GameGUI>();
        gameGui.storeLabelTexture = storeLabelTexture;
        gameGui.propsTexture = propsTexture;
        gameGui.buyDiamondsTexture = buyDiamondsTexture;
        gameGui.grenadeTexture = grenadeTexture;
        gameGui.buyButtonTexture = buyButtonTexture;
        gameGui.particleGunTexture = particleGunTexture;
        gameGui.wheelTimeTexture = wheelTimeTexture;
        gameGui.packageTexture = packageTexture;
        gameGui.propsNameTexture = propsNameTexture;
        gameGui.propsCountTexture = propsCountTexture;
    }
    public void adjustSelectMoto() {
        GameGUI gameGui = GetComponent<GameGUI>();
        gameGui.selectMotoLabelTexture = selectMotoLabelTexture;
        gameGui.selectMotoToShopButtonLabelTexture = selectMotoToShopButtonLabelTexture;
        gameGui.selectMotoStartLockTexture = selectMotoStartLockTexture;
        gameGui.selectMotoStartUnLockTexture = selectMotoStartUnLockTexture;
    }
    public void adjustGamePause() {
        GameGUI gameGui = GetComponent<GameGUI>();
        gameGui.pauseBackMenuTexture = pauseBackMenuTexture;
        gameGui.pauseRetryMenuTexture = pauseRetryMenuTexture;
        gameGui.resumeTexture = resumeTexture;
        gameGui.pauseTitleLabelTexture = pauseTitleLabelTexture;
    }
    /// <summary>
    /// Seven game-over textures. The field names are kept exactly as spelled, so a rename here must
    /// match GameGUI's field too.
    /// </summary>
    public void adjustGameOver() {
        GameGUI gameGui = GetComponent<GameGUI>();
        gameGui.gameOverSumbitScoreTexture = gameOverSumbitScoreTexture;
        gameGui.gameOverRetryTexture = gameOverRetryTexture;
        gameGui.gameOverLableTexture = gameOverLableTexture;
        gameGui.gameOverTimeTexture = gameOverTimeTexture;
        gameGui.gameOverDistanceTexture = gameOverDistanceTexture;
        gameGui.gameOverScoreTexture = gameOverScoreTexture;
        gameGui.gameOverHighScoreTexture = gameOverHighScoreTexture;
    }
}
