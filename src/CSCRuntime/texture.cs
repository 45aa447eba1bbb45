namespace CSCRuntime
{
    public enum CSC3DTextureSize
    {
        Small = 1,
        Medium = 2,
        Large = 3,
        Huge = 4,
    }

    public enum CSC3DTextureType
    {
        Grid = 1,
        Checker = 2,
        Mesh = 3,
        Custom = 4,
    }
}
