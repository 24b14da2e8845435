/*
 * Checks saved data across a reload of the game's code, and where NumberTexture and its two
 * subclasses draw their digits. The restart test loads Game and stubs a second time, so every
 * static starts fresh and only what was written to the data folder carries over. Reflection is
 * needed because those reloaded types differ from the ones this test was compiled against.
 */
using System;
using System.IO;
using System.Reflection;
using System.Runtime.Loader;
using UnityEngine;
using Xunit;

public class PartsTests {
    // the game's code loaded afresh, as on a restart, with its data kept in folder
    private class Restart : AssemblyLoadContext {
        public Restart() : base(true) {
        }
        protected override Assembly Load(AssemblyName name) {
            bool fresh = name.Name == "Game" || name.Name == "stubs";
            return fresh ? LoadFromAssemblyPath(Path.Combine(AppContext.BaseDirectory, name.Name + ".dll")) : null;
        }
        public Type gameData(string folder) {
            // The folder is set on this context's copy of Application before GameData is first
            // used, so both loads read and write the same folder.
            LoadFromAssemblyName(new AssemblyName("stubs")).GetType("UnityEngine.Application").GetField("persistentDataPath").SetValue(null, folder);
            return LoadFromAssemblyName(new AssemblyName("Game")).GetType("GameData");
        }
    }

    [Fact]
    public void savedDataSurvivesARestart() {
        string folder = Path.Combine(Path.GetTempPath(), "moto-restart-" + Guid.NewGuid());
        Type first = new Restart().gameData(folder);
        // A fresh folder starts at a play count of 0; the second load in it reads 1, and bMoto2,
        // never saved, stays false.
        Assert.Equal(0, first.GetField("playGameCount").GetValue(null));
        first.GetMethod("saveDiamonds").Invoke(null, new object[] { 4321 });
        first.GetMethod("saveGrenade").Invoke(null, new object[] { 7 });
        first.GetMethod("saveParticleBomb").Invoke(null, new object[] { 8 });
        first.GetMethod("saveWheelTime").Invoke(null, new object[] { 9 });
        first.GetMethod("saveMoto3").Invoke(null, new object[] { true });
        first.GetMethod("saveSound").Invoke(null, new object[] { false });
        first.GetMethod("saveIndexMoto").Invoke(null, new object[] { 2 });
        first.GetMethod("saveScore").Invoke(null, new object[] { 99.5f });
        Type second = new Restart().gameData(folder);
        Assert.Equal(99.5f, second.GetField("highScore").GetValue(null));
        Assert.Equal(4321, second.GetField("diamonds").GetValue(null));
        Assert.Equal(7, second.GetField("grenadeCount").GetValue(null));
        Assert.Equal(8, second.GetField("particleBombCount").GetValue(null));
        Assert.Equal(9, second.GetField("wheelTimeCount").GetValue(null));
        Assert.Equal(true, second.GetField("bMoto3").GetValue(null));
        Assert.Equal(false, second.GetField("bMoto2").GetValue(null));
        Assert.Equal(false, second.GetField("isSound").GetValue(null));
        Assert.Equal(2, second.GetField("indexMoto").GetValue(null));
        Assert.Equal(1, second.GetField("playGameCount").GetValue(null));
    }

    [Fact]
    public void numbersEndAtXOrStartThereCellByCell() {
        // Ten 22-pixel cells fill the 220-pixel strip, so each cell's texCoords width is 0.1 and
        // its digit is texCoords.x divided by that width.
        Texture2D strip = new Texture2D(220, 32);
        NumberTexture right = new NumberTexture();
        NumberTexture left = new LeftNumberTexture();
        NumberTexture dial = new keDuPan();
        right.init(strip, 22, 20, 32, 2f, 1f);
        left.init(strip, 22, 20, 32, 2f, 1f);
        dial.init(strip, 22, 20, 32, 2f, 1f);
        GUI.drawn.Clear();
        // Cells are drawn 44 wide and 40 apart: on the right, 907 ends at 896 (852 + 44); on the
        // left it starts at 10; keDuPan draws 2 as one 44 by 32 cell at 5, 6.
        right.showNumber(907, 896f, 62f);
        left.showNumber(907, 10f, 62f);
        dial.showNumber(2, 5f, 6f);
        Assert.Equal(new[] { 772f, 812f, 852f, 10f, 50f, 90f, 5f }, GUI.drawn.ConvertAll(d => d.rect.x));
        Assert.Equal(896f, GUI.drawn[2].rect.x + GUI.drawn[2].rect.width);
        Assert.Equal(new[] { 9, 0, 7, 9, 0, 7, 2 }, GUI.drawn.ConvertAll(d => (int)Math.Round(d.texCoords.x / d.texCoords.width)));
        Assert.Equal(0.1f, GUI.drawn[0].texCoords.width);
        Assert.Equal(new Rect(5f, 6f, 44f, 32f), GUI.drawn[6].rect);
    }
}
