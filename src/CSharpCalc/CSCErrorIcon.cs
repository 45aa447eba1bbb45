namespace GraphingCalculator.Classes
{
    /// <summary>
    /// Icons of the compiler message list; each value is the index of its image in
    /// MainWindow.ErrorImageList.
    /// </summary>
    public enum CSCErrorIcon
    {
        Error = 0,
        Warning = 1,
        Message = 2,
    }
}
