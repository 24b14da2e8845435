// the number starts at x
public class LeftNumberTexture : NumberTexture {
    public override void showNumber(int number, float x, float y) {
        drawDigits(number.ToString(), x, y);
    }
}
