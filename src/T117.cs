/// <summary>
/// First of the four parts joined in order by T121.P221.
/// </summary>
public class T117
{
    public const string F685 = "YOUR_SECRET_PART_1";

    public T117()
    {
    }
}
