namespace CSCRuntime
{
    /// <summary>
    /// Bitmap 2D color maps that similar to the Surfer color maps
    /// </summary>
    public enum CSCColorMapType
    {
        Gray = 0,
        Red = 1, Green = 2, Blue = 3,
        RedToYellow = 4, GreenToYellow = 5,
        RedToMagenta = 6, BlueToMagenta = 7,
        BlueToCyan = 8, GreenToCyan = 9,
        Thermo = 10, Bronze = 11, Silver = 12, Sulphur = 13,
        ColorCircle = 14, HiContrast = 15
    }
}
