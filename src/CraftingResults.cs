/*
 * Pairs the main item a craft produces with any extra items it yields, both fixed once
 * constructed.
 */
#region Usings
using System.Collections.Generic;
#endregion

public struct CraftingResults
{
    #region Public Variables
    public readonly ItemType result;
    /// <summary>
    /// Readonly only stops reassignment; the list itself can still be changed by anyone holding it.
    /// </summary>
    public readonly List<ItemType> bonusItems;
    #endregion

    #region Constructor
    public CraftingResults(ItemType result, List<ItemType> bonusItems)
    {
        this.result = result;
        this.bonusItems = bonusItems;
    }
    #endregion
}
