/*
 * Gives each GroupType a display name through a static dictionary that GetName reads.
 */
using System.Collections.Generic;
using UnityEngine;

public static class GroupData
{
    /// <summary>
    /// Each GroupType passed to GetName needs an entry here, including NONE, which maps to the text
    /// "Null".
    /// </summary>
    static Dictionary<GroupType, string> groupNames = new Dictionary<GroupType, string>()
    {
        { GroupType.NONE, "Null" },
        { GroupType.Core, "Core Elements" },
        { GroupType.Material, "Earth Minerals" },
        { GroupType.Metal, "Metals" },
        { GroupType.Gem, "Precious Gems" },
        { GroupType.Life, "Life" },
        { GroupType.Plant, "Plant Kingdom" },
        { GroupType.Animal, "Animal Kingdom" },
        { GroupType.Sealife, "Sealife" },
        { GroupType.Unhuman, "Almost Human" },
        { GroupType.PlantProduct, "Plant Products" },
        { GroupType.AnimalProduct, "Animal Products" },
        { GroupType.Biome, "Biome" },
        { GroupType.Nature, "Forces of Nature" },
        { GroupType.Season, "Seasons" },
        { GroupType.Industry, "Industry" },
        { GroupType.RawMaterial, "Raw Materials" },
        { GroupType.Artisan, "Artisan Goods" },
        { GroupType.Weapon, "Weapons" },
        { GroupType.Transport, "Transport" },
        { GroupType.Building, "Building" },
        { GroupType.Space, "Space" },
        { GroupType.Astrology, "Astrology" },
        { GroupType.Magic, "Magic" },
        { GroupType.Knowledge, "Knowledge" }
    };

    public static string GetName( GroupType group )
    {
        // The Dictionary indexer throws KeyNotFoundException for a group with no entry instead of
        // returning null.
        return groupNames[group];
    }
}
