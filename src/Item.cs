#region Usings
using UnityEngine;
#endregion

/// <summary>
/// Item structure.
/// </summary>
public struct Item
{
    #region Variables
    /// <summary>
    /// Display name. It also sets the icon path, so renaming an item changes which sprite loads.
    /// </summary>
    public readonly string name;
    public readonly GroupType group;
    public readonly string hint;
    public readonly Sprite sprite;
    #endregion

    /// <summary>
    /// Initializes a new instance of the <see cref="Item"/> struct.
    /// </summary>
    /// <param name="name">Name of the item.</param>
    /// <param name="group">Group the item belongs to.</param>
    /// <param name="hint">Text hint of the item.</param>
    public Item(string name, GroupType group, string hint)
    {
        // The assignments above the sprite load are independent of it. The load reads only the
        // name parameter.
        this.name = name;
        this.group = group;
        this.hint = hint;

        // Spaces and apostrophes are removed to build the resource path, so "Iron Bar" loads
        // "ItemIcons/tx_ItemIronBar". If no sprite exists at that path, Resources.Load returns
        // null and the item has no icon. A null name throws here. Because this calls the Unity
        // API, items must be built where Unity allows loading, not on a worker thread.
        sprite = Resources.Load<Sprite>("ItemIcons/tx_Item" + name.Replace(" ", string.Empty).Replace("'", string.Empty));
    }
}
