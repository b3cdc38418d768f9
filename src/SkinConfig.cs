using System.Collections.Generic;

/// <summary>
/// The skin table. Whether a skin is bought is kept in PlayerPrefs, not here.
/// </summary>
public class SkinConfig
{
    public static readonly SkinConfig Instance = new SkinConfig();
    public List<SkinInfo> Infos = new List<SkinInfo>
    {
        new SkinInfo(0, 0, false, "Classic"),
        new SkinInfo(1, 100, false, "Wood"),
        new SkinInfo(2, 200, false, "Stone"),
        new SkinInfo(3, 500, false, "Gold")
    };
}
