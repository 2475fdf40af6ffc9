using System.Linq;

/// <summary>
/// Fourth of the four parts joined by T121.P221.
/// </summary>
public class T120
{
    public const string F688 = "YOUR_SECRET_PART_4";

    public T120()
    {
    }
}

public class T121
{
    private static string combinedSecret;

    public T121()
    {
    }

    public static string P221
    {
        get
        {
            if (combinedSecret == null)
            {
                // Joined in the order T117, T118, T119, T120, built once on first read.
                combinedSecret = new[]
                {
                    T117.F685,
                    T118.F686,
                    T119.F687,
                    T120.F688,
                }.Aggregate((a, b) => a + b);
            }

            return combinedSecret;
        }
    }
}

/// <summary>
/// T122 to T125 hold the parts joined in order by T126.P222.
/// </summary>
public class T122
{
    public const string F690 = "YOUR_KEY_PART_1";

    public T122()
    {
    }
}

public class T123
{
    public const string F691 = "YOUR_KEY_PART_2";

    public T123()
    {
    }
}

public class T124
{
    public const string F692 = "YOUR_KEY_PART_3";

    public T124()
    {
    }
}

public class T125
{
    public const string F693 = "YOUR_KEY_PART_4";

    public T125()
    {
    }
}

public class T126
{
    private static string combinedKey;

    public T126()
    {
    }

    public static string P222
    {
        get
        {
            if (combinedKey == null)
            {
                // Built once; later reads return the cached string.
                combinedKey = new[]
                {
                    T122.F690,
                    T123.F691,
                    T124.F692,
                    T125.F693
                }.Aggregate((a, b) => a + b);
            }

            return combinedKey;
        }
    }
}

public class T127
{
    private static string secretKey;

    public T127()
    {
    }

    public static string P223
    {
        get
        {
            // Cached on first read, like P221 and P222.
            if (secretKey == null)
            {
                secretKey = "YOUR_SECRET_KEY";
            }

            return secretKey;
        }
    }
}
