/*
 * Checks the props shop, where a typed count buys items for diamonds, and the diamonds shop, where
 * a pack goes to the host's checkout and diamonds arrive only through messages to GameGUI. The
 * host's language, asked on each start, picks the art, the prompts and the payment call.
 */
using UnityEngine;
using Xunit;

public class ShopTests {
    [Fact]
    public void propsShopBuysACountForItsDiamondsOrSaysWhyNot() {
        Play.start(diamonds: 100);
        Play.tap("shopBgTexture");
        Play.tap("buyButtonBgTexture", 0);
        Assert.Equal(GAMESTATE.GameBuy, GameData.gameState);
        Assert.True(Play.shows(GameData.grenadeDesc));
        // Two grenades cost 60 of the 100 diamonds and raise the count from 3 to 5; the fourth
        // button on the buy panel does the buying.
        Play.run("type 2");
        Play.tap("buyButtonBgTexture", 3);
        Assert.Equal(40, GameData.diamonds);
        Assert.Equal(5, GameData.grenadeCount);
        Assert.True(Play.shows(GameData.buySuccess));
        Assert.Equal("5", Play.number("diamondsCountTexture", 497f));
        // A count that is not a number, or a count of 0, gives the input prompt; a count of 1 with
        // no diamonds is refused and the count stays the same.
        Play.run("type \\bx");
        Play.tap("buyButtonBgTexture", 3);
        Assert.True(Play.shows(GameData.inputNumber));
        Play.run("type \\b0");
        GameData.diamonds = 0;
        Play.tap("buyButtonBgTexture", 3);
        Assert.True(Play.shows(GameData.inputNumber));
        Play.run("type \\b1");
        Play.tap("buyButtonBgTexture", 3);
        Assert.True(Play.shows(GameData.diamondsNotEnough));
        Assert.Equal(5, GameData.grenadeCount);
        Play.run("tap 414 272");
        Play.tap("closeBuyDiamonsTexture");
        Assert.Equal(GAMESTATE.GameMenu, GameData.gameState);
    }

    [Fact]
    public void diamondsShopSendsAPackToCheckoutAndTakesTheHostsCredits() {
        Play.start(diamonds: 100, playGameCount: 1);
        Play.tap("menuBeginBgTexture");
        Assert.True(Play.shows("dollarTexture"));
        // Every digit cell drawn on that row, read left to right.
        Assert.Equal("200000" + "39", Play.number("diamondsCountTexture", 585f));
        Play.tap("buyButtonBgTexture", 1);
        Assert.Contains("startCheckOut(d8000, 8000 diamonds, Buy 8000 diamonds will cost you $3)", AndroidJavaObject.calls);
        Assert.Equal(100, GameData.diamonds);
        GameObject host = GameObject.Find("GameGUI");
        // PaySuccess with the pack id adds 8000; AddPointsByAD adds 20 diamonds a point, so 100
        // for 5.
        host.SendMessage("PaySuccess", "d8000");
        Assert.Equal(8100, GameData.diamonds);
        host.SendMessage("AddPointsByAD", "5");
        Assert.Equal(8200, GameData.diamonds);
        // Removing ads costs 3000 diamonds; with 2999 it is refused and its description is shown.
        Play.tap("removeAdsButtonTexture");
        Assert.Equal(5200, GameData.diamonds);
        Assert.Contains("showMsgDialog(" + GameData.gameName + ", " + GameData.removeAdsSuccess + ", 1, Close, )", AndroidJavaObject.calls);
        GameData.diamonds = 2999;
        Play.tap("removeAdsButtonTexture");
        Assert.Equal(2999, GameData.diamonds);
        Assert.True(Play.shows(GameData.removeAdsDesc));
        Play.tap("getDiamondsButtonTexture");
        Assert.Contains("showMsgDialog(" + GameData.gameName + ", 1 Point can exchange 20 diamonds, 0, Get, Cancel)", AndroidJavaObject.calls);
    }

    [Fact]
    public void aChineseHostGetsTheChineseArtPromptsAndAlipay() {
        Play.start(zhCN: true, playGameCount: 1);
        Assert.True(Play.shows("menuBeginTexture"));
        Assert.Equal("请输入数字.", GameData.inputNumber);
        Play.tap("menuBeginBgTexture");
        Assert.True(Play.shows("rmbTexture"));
        Assert.False(Play.shows("dollarTexture"));
        Play.tap("buyButtonBgTexture", 0);
        Assert.Contains("startAlipay(2000 钻石, 6, 0)", AndroidJavaObject.calls);
        // Pack 0 brings 2000 diamonds; a later plain start goes back to the English art and
        // prompt.
        GameObject.Find("GameGUI").SendMessage("PaySuccess", "0");
        Assert.Equal(2000, GameData.diamonds);
        Play.start();
        Assert.True(Play.shows("GameGUIEN.menuBeginTexture"));
        Assert.Equal("Please enter the number", GameData.inputNumber);
    }
}
