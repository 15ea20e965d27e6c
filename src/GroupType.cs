/// <summary>
/// Item groups of the collection, in the order of the GroupData table.
/// </summary>
public enum GroupType
{
    NONE,
    Core,
    Material,
    Metal,
    Gem,
    Life,
    Plant,
    Animal,
    Sealife,
    Unhuman,
    PlantProduct,
    AnimalProduct,
    Biome,
    Nature,
    Season,
    Industry,
    RawMaterial,
    Artisan,
    Weapon,
    Transport,
    Building,
    Space,
    Astrology,
    Magic,
    Knowledge
}
