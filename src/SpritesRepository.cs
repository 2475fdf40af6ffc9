/*
 * Loads the sprite sheet from Resources once, on first use, and keeps it in a static array.
 * GetSprite and GetSpriteByName search that array by name and return the first match, or null if
 * none matches. The named single sprites are loaded through Resources.Load on each access and are
 * not cached.
 */
using UnityEngine;
using System.Linq;

public class SpritesRepository
{
    private static Sprite[] sprites;

    public static Sprite[] SpriteSheet {
        // The ??= pattern loads the sheet only while the field is null.
        get { return sprites ?? (sprites = Resources.LoadAll<Sprite>(GameStrings.SpriteSheetPath)); }
    }

    public static Sprite TerminatorSprite {
        get { return Resources.Load<Sprite>("111"); }
    }

    public static Sprite SurvivorSprite {
        get { return Resources.Load<Sprite>("112"); }
    }

    public static Sprite GodfatherSprite {
        get { return Resources.Load<Sprite>("113"); }
    }

    public static Sprite RamboSprite {
        get { return Resources.Load<Sprite>("114"); }
    }

    public static Sprite GoldFarmerSprite {
        get { return Resources.Load<Sprite>("115"); }
    }

    public static Sprite VeteranSprite {
        get { return Resources.Load<Sprite>("116"); }
    }

    public static Sprite JustStartedSprite {
        get { return Resources.Load<Sprite>("117"); }
    }

    public static Sprite GetSpriteByName(string name)
    {
        // Performs a linear search over the sheet on each call.
        return SpriteSheet.FirstOrDefault(n => n.name == name);
    }

    /// <summary>
    /// The name is the GameStrings.SpriteNamePrefix prefix followed by the number. The result is null when no sprite
    /// has that name.
    /// </summary>
    public static Sprite GetSprite(int nr)
    {
        var name = GameStrings.SpriteNamePrefix + nr;
        return SpriteSheet.FirstOrDefault(n => n.name == name);
    }
}
