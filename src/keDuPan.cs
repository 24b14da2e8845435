// the speed dial's tick: the one cell given, at x, y
public class keDuPan : NumberTexture {
    public override void showNumber(int number, float x, float y) {
        drawCell(number, x, y);
    }
}
