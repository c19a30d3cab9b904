/// <summary>
/// Cubic easing curves x³ and 1 − (1 − x)³; at x = 0.5 they give 0.125 and 0.875.
/// </summary>
public static class scr_easings
{
    public static double EaseInCubic(double x)
    {
        return x * x * x;
    }

    public static double EaseOutCubic(double x)
    {
        return 1 - (1 - x) * (1 - x) * (1 - x);
    }
}
