/*
 * Checks the moto selection screen: the shown moto turns, previous and next cycle through four
 * models, and a locked one shows its price in diamonds. The lock start button then either unlocks
 * the moto or says the diamonds are not enough.
 */
using UnityEngine;
using Xunit;

public class SelectMotoTests {
    [Fact]
    public void previousAndNextCycleThroughTheMotosAndALockedOneShowsItsPrice() {
        Play.start();
        Play.tap("menuBeginBgTexture");
        Transform shown = GameObject.Find("Moto1(Clone)").transform;
        Play.run("wait 2");
        Assert.True(shown.localEulerAngles.y > 0f);
        // Previous from Moto1 wraps around to Moto4 and destroys the one shown; two nexts then
        // reach Moto2, whose price reads 2000.
        Play.tap("preMotoTexture");
        Assert.False(shown);
        Assert.NotNull(GameObject.Find("Moto4(Clone)"));
        Play.tap("nextMotoTexture");
        Play.tap("nextMotoTexture");
        Assert.NotNull(GameObject.Find("Moto2(Clone)"));
        Assert.Equal("2000", Play.number("diamondsCountTexture", 540f));
        Assert.True(Play.shows("GameGUIEN.selectMotoStartLockTexture"));
        Play.tap("selectMotoBackButtonTexture");
        Assert.Equal(GAMESTATE.GameMenu, GameData.gameState);
        Play.tap("selectMotoBgTexture");
        Play.tap("selectMotoToShopButtonTexture");
        Assert.Equal(GAMESTATE.GameShopDiamonds, GameData.gameState);
    }

    [Fact]
    public void startUnlocksALockedMotoForItsDiamondsOrSaysThereAreNotEnough() {
        GameGUI gui = Play.start(diamonds: 1999);
        Play.tap("menuBeginBgTexture");
        Play.tap("nextMotoTexture");
        Play.tap("GameGUIEN.selectMotoStartLockTexture");
        Assert.True(Play.shows(GameData.diamondsNotEnough));
        Assert.False(GameData.bMoto2);
        // 2500 diamonds cover the 2000 price and leave 500; starting then rides moto index 1.
        GameData.diamonds = 2500;
        Play.tap("GameGUIEN.selectMotoStartLockTexture");
        Assert.True(GameData.bMoto2);
        Assert.Equal(500, GameData.diamonds);
        Assert.True(Play.shows(GameData.unlockSuccess));
        Play.tap("GameGUIEN.selectMotoStartUnLockTexture");
        Assert.Equal(1, GameData.indexMoto);
        Assert.Equal(GAMESTATE.GamePlay, GameData.gameState);
        Assert.NotNull(gui.playerJs);
    }
}
