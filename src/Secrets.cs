using System.Linq;

/// <summary>
/// Fourth of the four parts joined by SplitSecret.Combined.
/// </summary>
public class SecretPart4
{
    public const string Part = "YOUR_SECRET_PART_4";

    public SecretPart4()
    {
    }
}

public class SplitSecret
{
    private static string combinedSecret;

    public SplitSecret()
    {
    }

    public static string Combined
    {
        get
        {
            if (combinedSecret == null)
            {
                // Joined in the order SecretPart1, SecretPart2, SecretPart3, SecretPart4, built once on first read.
                combinedSecret = new[]
                {
                    SecretPart1.Part,
                    SecretPart2.Part,
                    SecretPart3.Part,
                    SecretPart4.Part,
                }.Aggregate((a, b) => a + b);
            }

            return combinedSecret;
        }
    }
}

/// <summary>
/// KeyPart1 to KeyPart4 hold the parts joined in order by SplitKey.Combined.
/// </summary>
public class KeyPart1
{
    public const string Part = "YOUR_KEY_PART_1";

    public KeyPart1()
    {
    }
}

public class KeyPart2
{
    public const string Part = "YOUR_KEY_PART_2";

    public KeyPart2()
    {
    }
}

public class KeyPart3
{
    public const string Part = "YOUR_KEY_PART_3";

    public KeyPart3()
    {
    }
}

public class KeyPart4
{
    public const string Part = "YOUR_KEY_PART_4";

    public KeyPart4()
    {
    }
}

public class SplitKey
{
    private static string combinedKey;

    public SplitKey()
    {
    }

    public static string Combined
    {
        get
        {
            if (combinedKey == null)
            {
                // Built once; later reads return the cached string.
                combinedKey = new[]
                {
                    KeyPart1.Part,
                    KeyPart2.Part,
                    KeyPart3.Part,
                    KeyPart4.Part
                }.Aggregate((a, b) => a + b);
            }

            return combinedKey;
        }
    }
}

public class SecretKeyHolder
{
    private static string secretKey;

    public SecretKeyHolder()
    {
    }

    public static string SecretKey
    {
        get
        {
            // Cached on first read, like Combined and Combined.
            if (secretKey == null)
            {
                secretKey = "YOUR_SECRET_KEY";
            }

            return secretKey;
        }
    }
}
