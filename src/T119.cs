/// <summary>
/// Third of the four parts joined by T121.P221.
/// </summary>
public class T119
{
    public const string F687 = "YOUR_SECRET_PART_3";

    public T119()
    {
    }
}
