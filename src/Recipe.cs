/// <summary>
/// Recipe structure.
/// </summary>
public struct Recipe
{
    #region Variables
    /// <summary>
    /// The crafted item. The two ingredients are not ordered, because the lookup matches them both
    /// ways round.
    /// </summary>
    public readonly ItemType result;
    /// <summary>
    /// Can be NONE, as in the base element rows of the recipe table.
    /// </summary>
    public readonly ItemType itemA;
    public readonly ItemType itemB;
    #endregion
    
    /// <summary>
    /// Initializes a new instance of the <see cref="Recipe"/> struct.
    /// </summary>
    /// <param name="result">Result of the combination.</param>
    /// <param name="itemA">Item A.</param>
    /// <param name="itemB">Item B.</param>
    public Recipe(ItemType result, ItemType itemA, ItemType itemB)
    {
        // Plain field copy with no checks. Duplicate or self-pairing recipes are accepted as
        // given.
        this.result = result;
        this.itemA = itemA;
        this.itemB = itemB;
    }
}
