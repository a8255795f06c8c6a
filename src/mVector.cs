using System.Globalization;

public static class mVector
{
    /// <summary>
    /// The number with its digits grouped in threes by commas, whatever the machine's culture.
    /// </summary>
    public static string FormatNumber(int number)
    {
        return number.ToString("N0", CultureInfo.InvariantCulture);
    }
}
