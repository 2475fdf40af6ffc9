/// <summary>
/// Third of the four parts joined by SplitSecret.Combined.
/// </summary>
public class SecretPart3
{
    public const string Part = "YOUR_SECRET_PART_3";

    public SecretPart3()
    {
    }
}
