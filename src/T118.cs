/// <summary>
/// Second of the four parts joined by T121.P221.
/// </summary>
public class T118
{
    public const string F686 = "YOUR_SECRET_PART_2";

    public T118()
    {
    }
}
