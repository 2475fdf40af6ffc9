/// <summary>
/// Second of the four parts joined by SplitSecret.Combined.
/// </summary>
public class SecretPart2
{
    public const string Part = "YOUR_SECRET_PART_2";

    public SecretPart2()
    {
    }
}
