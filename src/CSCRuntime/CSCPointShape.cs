namespace CSCRuntime
{
    /// <summary>
    /// Defines the point marker types.
    /// </summary>
    public enum CSCPointShape
    {
        Point = 1,
        Cross = 2,
        XCross = 3,
        Square = 4,
        FilledSquare = 5,
        Diamond = 6,
        FilledDiamond = 7,
        Circle = 8,
        FilledCircle = 9,
    }
}
