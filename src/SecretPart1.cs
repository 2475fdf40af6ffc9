/// <summary>
/// First of the four parts joined in order by SplitSecret.Combined.
/// </summary>
public class SecretPart1
{
    public const string Part = "YOUR_SECRET_PART_1";

    public SecretPart1()
    {
    }
}
