/// <summary>
/// Mutable integer rectangle holding a position and a size, set together by the constructor or one
/// field at a time.
/// </summary>
public struct BSRect {
    public int x;
    public int y;
    public int width;
    public int height;

    public BSRect(int x_, int y_, int width_, int height_) {
        x = x_;
        y = y_;
        width = width_;
        height = height_;
    }
}
