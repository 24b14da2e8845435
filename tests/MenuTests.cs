/*
 * Drives the menu through Play and checks where its buttons and the back key lead, what gets
 * saved, and which host calls are made, as read from AndroidJavaObject.calls.
 */
using System.IO;
using UnityEngine;
using Xunit;

public class MenuTests {
    [Fact]
    public void packageCheckRefusesWithoutTheHostsAnswer() {
        GameData.gameState = GAMESTATE.GameMenu;
        Program.buildScene();
        // With no answer to getPackageName, the begin button is drawn zero wide.
        AndroidJavaObject.answers.Remove("getPackageName");
        Play.run("wait 1");
        Assert.Contains("getPackageName()", AndroidJavaObject.calls);
        Assert.Equal(0f, Play.drawn("menuBeginBgTexture")[0].rect.width);
    }

    [Fact]
    public void startScalesTheMenuToTheScreenInTheHostsLanguage() {
        // At twice the default size, the begin button lands at 328, 978 and is 128 pixels square.
        Screen.width = 960;
        Screen.height = 1600;
        try {
            Play.start();
            Assert.Equal(new Rect(328f, 978f, 128f, 128f), Play.drawn("menuBeginBgTexture")[0].rect);
            Assert.Equal("Please enter the number", GameData.inputNumber);
        } finally {
            // Screen is static, so the tests that follow need the default size back.
            Screen.width = 480;
            Screen.height = 800;
        }
    }

    [Fact]
    public void beginSelectsAMotoOnEvenCountAndOpensTheDiamondsShopOnOdd() {
        Play.start();
        Play.tap("menuBeginBgTexture");
        Assert.Equal(GAMESTATE.GameSelectMoto, GameData.gameState);
        Assert.Equal(1, GameData.playGameCount);
        // An odd play count sends begin to the diamonds shop, and closing it rides moto 2
        // directly; indexMoto is set after start because start resets it to 0.
        GameGUI gui = Play.start(playGameCount: 1);
        GameData.indexMoto = 2;
        gui.motos[2].GetComponent<Moto>().maxForwardMoveSpeed = 77f;
        Play.tap("menuBeginBgTexture");
        Assert.Equal(GAMESTATE.GameShopDiamonds, GameData.gameState);
        Play.tap("closeBuyDiamonsTexture");
        Assert.Equal(GAMESTATE.GamePlay, GameData.gameState);
        Assert.Equal(77f, gui.playerJs.maxForwardMoveSpeed);
    }

    [Fact]
    public void soundSwitchIsSavedAndSilencesClickAndEngine() {
        GameGUI gui = Play.start();
        GameAudio audio = GameObject.Find("GameAudio").GetComponent<GameAudio>();
        Play.ride(gui);
        Assert.True(audio.clickAudio.isPlaying);
        Assert.True(audio.motoAudio.isPlaying);
        // Escape pauses the ride and stops the engine sound; the next tap leads to the menu, where
        // the switch is turned off.
        Play.run("key Escape");
        Assert.False(audio.motoAudio.isPlaying);
        Play.tap("selectMotoBgTexture");
        Play.tap("soundControlTexture");
        Assert.False(GameData.isSound);
        Assert.False(PreviewLabs.PlayerPrefs.GetBool(GameData.KeyIsSound));
        Assert.True(Play.shows("soundControlDisableTexture"));
        // Stops the switch's own click, so the later assert shows that no new click was played.
        audio.clickAudio.Stop();
        Play.tap("selectMotoBgTexture");
        Play.tap("GameGUIEN.selectMotoStartUnLockTexture");
        Assert.Equal(GAMESTATE.GamePlay, GameData.gameState);
        Assert.False(audio.clickAudio.isPlaying);
        Assert.False(audio.motoAudio.isPlaying);
    }

    [Fact]
    public void scoreButtonOpensTheLeaderboardWithTheHighScore() {
        Play.start();
        GameData.highScore = 1234f;
        Play.tap("scoreBgTexture");
        Assert.Contains("openLeaderboard(1234)", AndroidJavaObject.calls);
    }

    [Fact]
    public void exitQuitsWithTheDataFlushed() {
        Play.start();
        GameData.saveDiamonds(777);
        Play.tap("exitBgTexture");
        Assert.True(Engine.quit);
        // Exiting flushes the diamonds to PlayerPrefs.json under persistentDataPath, stored as a
        // quoted string.
        string saved = File.ReadAllText(Path.Combine(Application.persistentDataPath, "PlayerPrefs.json"));
        Assert.Contains("\"diamonds\":\"777\"", saved);
    }

    [Fact]
    public void backKeyGoesBackThroughTheScreensAndAsksForARatingOnTheMenu() {
        Play.start();
        Play.run("key Escape");
        Assert.Contains("showMsgDialog(" + GameData.gameName + ", If you like the game,Welcome to rate, Thanks for your support., 3, Rate, Cancel)", AndroidJavaObject.calls);
        Play.tap("selectMotoBgTexture");
        // Tab returns from the screen opened by selectMotoBgTexture to the menu.
        Play.run("key Tab");
        Assert.Equal(GAMESTATE.GameMenu, GameData.gameState);
        Play.tap("shopBgTexture");
        Play.tap("buyButtonBgTexture");
        // Escape leaves the buy panel open; the raw point 414, 272 closes it to the shop, and
        // Escape from there reaches the menu.
        Play.run("key Escape");
        Assert.Equal(GAMESTATE.GameBuy, GameData.gameState);
        Play.run("tap 414 272");
        Assert.Equal(GAMESTATE.GameShop, GameData.gameState);
        Play.run("key Escape");
        Assert.Equal(GAMESTATE.GameMenu, GameData.gameState);
    }
}
