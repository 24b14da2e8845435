using UnityEngine;
// draws a number with a strip of cells: the digits 0-9, each cell width wide in the texture
public class NumberTexture {
    private Texture2D texture;
    private float width;
    private float space;
    private float height;
    private float cellTexCoord;
    public void init(Texture2D texture, int width, int space, int height, float scaleX, float scaleY) {
        this.texture = texture;
        cellTexCoord = (float)width / texture.width;
        this.width = width * scaleX;
        this.space = space * scaleX;
        this.height = height * scaleY;
    }
    protected void drawCell(int cell, float x, float y) {
        GUI.DrawTextureWithTexCoords(new Rect(x, y, width, height), texture, new Rect(cell * cellTexCoord, 0f, cellTexCoord, 1f));
    }
    protected void drawDigits(string digits, float x, float y) {
        for (int i = 0; i < digits.Length; i++) {
            drawCell(digits[i] - '0', x + i * space, y);
        }
    }
    // the number ends at x
    public virtual void showNumber(int number, float x, float y) {
        string digits = number.ToString();
        drawDigits(digits, x - (digits.Length - 1) * space - width, y);
    }
}
