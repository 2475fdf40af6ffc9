using UnityEngine;
using System.Linq;

public class T100
{
    private static Sprite[] sprites;

    /// <summary>
    /// The sprite set is loaded on first access and cached, so later calls reuse the same array.
    /// </summary>
    public static Sprite[] P168 {
        get { return sprites ?? (sprites = Resources.LoadAll<Sprite>(T146.P303)); }
    }

    /// <summary>
    /// These getters call Resources.Load on every access and keep no cache.
    /// </summary>
    public static Sprite P169 {
        get { return Resources.Load<Sprite>(111.ToString()); }
    }

    public static Sprite P170 {
        get { return Resources.Load<Sprite>(112.ToString()); }
    }

    public static Sprite P171 {
        get { return Resources.Load<Sprite>(113.ToString()); }
    }

    public static Sprite P172 {
        get { return Resources.Load<Sprite>(114.ToString()); }
    }

    public static Sprite P173 {
        get { return Resources.Load<Sprite>(115.ToString()); }
    }

    public static Sprite P174 {
        get { return Resources.Load<Sprite>(116.ToString()); }
    }

    public static Sprite P175 {
        get { return Resources.Load<Sprite>(117.ToString()); }
    }

    public static Sprite M207(string name)
    {
        return P168.FirstOrDefault(n => n.name == name);
    }

    /// <summary>
    /// The name is the T146.P369 prefix followed by the number. The result is null when no sprite
    /// has that name.
    /// </summary>
    public static Sprite M208(int nr)
    {
        var name = T146.P369 + nr;
        return P168.FirstOrDefault(n => n.name == name);
    }
}
