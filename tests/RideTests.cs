/*
 * Plays rides frame by frame and checks steering, speed, scoring, the three weapons, pause and the
 * crash, reading the moto's fields and GameData between frames.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class RideTests {
    private static void rideUntilGameOver() {
        // The 2000-frame cap ends a ride that never crashes; the caller's state assert then fails.
        for (int i = 0; i < 2000 && GameData.gameState == GAMESTATE.GamePlay; i++) {
            Play.run("wait 1");
        }
    }

    [Fact]
    public void rideSpeedsUpSteersAndScoresPassedCarsTimesTheMultiplier() {
        GameGUI gui = Play.start(diamonds: 42);
        // Set before the ride starts, so the speed-up falls within the frames this test waits.
        gui.motos[0].GetComponent<Moto>().speedUpSeconds = 1f;
        Moto moto = Play.ride(gui);
        // Full tilt gives x 0.5 at first; x then holds at 3 while the tilt goes on, and tilting
        // back returns it to 0.
        Play.run("tilt 1");
        Assert.Equal(0.5f, moto.transform.position.x);
        Play.run("wait 10");
        Assert.Equal(3f, moto.transform.position.x);
        Play.run("tilt -1\nwait 5\ntilt 0");
        Assert.Equal(0f, moto.transform.position.x);
        float speed = moto.forwardMoveSpeed;
        Play.run("wait 5");
        Assert.True(moto.forwardMoveSpeed > speed);
        Assert.True(moto.playDistance > 5f * Time.deltaTime * speed);
        Assert.Equal(2, moto.timesScore);
        // The speed-up banner rises from one frame to the next.
        float bannerY = Play.drawn("SpeedUpTexture")[0].rect.y;
        Play.run("wait 1");
        Assert.True(Play.drawn("SpeedUpTexture")[0].rect.y < bannerY);
        // The speed is shown in km/h, as the speed times 3.6 cut to a whole number; the dashboard
        // pointer turns 180 degrees times the speed percentage.
        Assert.Equal(((int)(moto.forwardMoveSpeed * 3.6f)).ToString(), Play.number("speedNumberTexture", 58f));
        Assert.Equal("2", Play.number("XNumberTexture", 6f));
        Assert.Equal("42", Play.number("diamondsCountTexture", 117f));
        Assert.Equal(180f * moto.getSpeedPercentage(), Play.drawn("dashboardPointerTexture")[0].angle, 3);
        float score = moto.score;
        // The next change in score adds exactly timesScore, which is 2 here.
        while (moto.score == score) {
            Play.run("wait 1");
        }
        Assert.Equal(score + moto.timesScore, moto.score);
        Assert.Equal(((int)moto.score).ToString(), Play.number("numTexture", 62f));
    }

    [Fact]
    public void weaponsSpendOneAndClearTheCarsTheyShouldAndAtNoneChangeNothing() {
        GameGUI gui = Play.start();
        Moto moto = Play.ride(gui);
        float z = moto.transform.position.z;
        GameObject[] cars = Play.cars();
        // The nearest car ahead of the moto sets the burst point; one car is moved 2.4 ahead of it
        // and another 2.6 to its side.
        GameObject nearest = cars.Where(c => c.transform.position.z > z).OrderBy(c => c.transform.position.z).First();
        Vector3 burst = nearest.transform.position;
        GameObject near = cars.Last();
        GameObject outside = cars[cars.Length - 2];
        near.transform.position = burst + new Vector3(0f, 0f, 2.4f);
        outside.transform.position = burst + new Vector3(2.6f, 0f, 0f);
        // The grenade clears the first two cars but not the third, so its reach lies between 2.4
        // and 2.6. The asserts rely on a destroyed object converting to false.
        Play.tap("propsButtonBgTexture", 0);
        Assert.Equal(2, GameData.grenadeCount);
        Assert.False(nearest);
        Assert.False(near);
        Assert.True(outside);
        Assert.Equal(cars.Length - 2, cars.Count(c => c));

        cars = Play.cars();
        // These are the cars ahead with x within 1.5 of the middle; the bomb must clear exactly
        // these, and Contains ensures there is at least one.
        bool[] shot = cars.Select(c => c.transform.position.z > z && Mathf.Abs(c.transform.position.x) < 1.5f).ToArray();
        Assert.Contains(true, shot);
        Play.tap("propsButtonBgTexture", 1);
        Assert.Equal(2, GameData.particleBombCount);
        Assert.Equal(shot, cars.Select(c => !c).ToArray());

        Play.tap("propsButtonBgTexture", 2);
        Assert.Equal(2, GameData.wheelTimeCount);
        GameObject car = Play.cars()[0];
        float carZ = car.transform.position.z;
        Play.run("wait 10");
        Assert.Equal(carZ, car.transform.position.z);

        // With no grenades left, the button spends nothing, clears nothing and shows grenadeZero.
        GameData.grenadeCount = 0;
        int count = Play.cars().Length;
        Play.tap("propsButtonBgTexture", 0);
        Assert.Equal(0, GameData.grenadeCount);
        Assert.Equal(count, Play.cars().Length);
        Assert.True(Play.shows(GameData.grenadeZero));
    }

    [Fact]
    public void pauseSavesTheScoreThenResumesRetriesOrGoesBackToTheMenu() {
        GameGUI gui = Play.start();
        Moto moto = Play.ride(gui);
        moto.score = 5f;
        // Pausing stores the score of 5 as the high score and freezes the moto's z.
        Play.tap("pauseGameTexture");
        Assert.Equal(GAMESTATE.GamePause, GameData.gameState);
        Assert.Equal(5f, GameData.highScore);
        float z = moto.transform.position.z;
        Play.run("wait 5");
        Assert.Equal(z, moto.transform.position.z);
        // Begin resumes and Escape toggles pause; shop starts a new ride, destroying the old moto
        // and all its cars; select goes to the menu.
        Play.tap("menuBeginBgTexture");
        Assert.Equal(GAMESTATE.GamePlay, GameData.gameState);
        Play.run("key Escape");
        Assert.Equal(GAMESTATE.GamePause, GameData.gameState);
        Play.run("key Escape");
        Assert.Equal(GAMESTATE.GamePlay, GameData.gameState);
        Play.tap("pauseGameTexture");
        GameObject[] cars = Play.cars();
        Play.tap("shopBgTexture");
        Assert.Equal(GAMESTATE.GamePlay, GameData.gameState);
        Assert.NotSame(moto, gui.playerJs);
        Assert.False(moto);
        Assert.DoesNotContain(cars, c => c);
        Play.tap("pauseGameTexture");
        Play.tap("selectMotoBgTexture");
        Assert.Equal(GAMESTATE.GameMenu, GameData.gameState);
    }

    [Fact]
    public void crashEndsTheRideAndGameOverShowsTheResultsAfterTwoSeconds() {
        GameGUI gui = Play.start();
        GameAudio audio = GameObject.Find("GameAudio").GetComponent<GameAudio>();
        Moto moto = Play.ride(gui);
        // The crash stores the score as the high score and stops the engine sound, yet the moto
        // keeps moving forward.
        rideUntilGameOver();
        Assert.Equal(GAMESTATE.GameOver, GameData.gameState);
        Assert.True(moto.score > 0f);
        Assert.Equal(moto.score, GameData.highScore);
        Assert.False(audio.motoAudio.isPlaying);
        float z = moto.transform.position.z;
        // At 0.05 seconds a frame, 30 frames make 1.5 seconds, too early for the results; 15 more
        // make 2.25 seconds, past two seconds, and the results appear.
        Play.run("wait 30");
        Assert.True(moto.transform.position.z > z);
        Assert.False(Play.shows("GameGUIEN.gameOverScoreTexture"));
        Play.run("wait 15");
        Assert.True(Play.shows("GameGUIEN.gameOverTimeTexture"));
        Assert.True(Play.shows("GameGUIEN.gameOverDistanceTexture"));
        Assert.True(Play.shows("GameGUIEN.gameOverHighScoreTexture"));
        Assert.Equal(((int)moto.score).ToString(), Play.number("passedCarGetScoreNumberTexture", 221f));
        // Shop submits the whole score and begin rides again; after the next crash, select goes to
        // the menu.
        Play.tap("shopBgTexture");
        Assert.Contains("submitScore(" + (int)moto.score + ")", AndroidJavaObject.calls);
        Play.tap("menuBeginBgTexture");
        Assert.Equal(GAMESTATE.GamePlay, GameData.gameState);
        rideUntilGameOver();
        Play.run("wait 45");
        Play.tap("selectMotoBgTexture");
        Assert.Equal(GAMESTATE.GameMenu, GameData.gameState);
    }
}
