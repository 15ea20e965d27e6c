/*
 * Header for one group in the collection list: shows found/total for that group, turns blue and
 * reports Progress.FillGroup once they match, and can hide or show the group's card layout.
 */
using UnityEngine;
using UnityEngine.UI;

public class GroupName : MonoBehaviour
{
    [SerializeField]
    private Text groupNameText;
    [SerializeField]
    private Text groupCountText;
    private int total;
    private int found;
    private GroupType groupType;
    private Transform groupLayout;
    private bool expanded = true;

    Color filledColor = new Color(0.39f, 0.58f, 0.93f);

    public void SetName(string name, GroupType groupType)
    {
        this.groupNameText.text = name;
        this.groupType = groupType;
    }

    public void SetTotal(int total)
    {
        this.total = total;
        // SetTotal also updates the text, so a group whose items were all counted before its total
        // was set is detected as filled here.
        UpdateText();
    }

    public void SetLayout(Transform groupLayout)
    {
        this.groupLayout = groupLayout;
    }

    public void IncrementCount()
    {
        found++;
        UpdateText();
    }

    private void UpdateText()
    {
        groupCountText.text = found + "/" + total;
        // With found 3 and total 3 the group is filled; Progress.FillGroup ignores repeat calls.
        if (found == total)
        {
            groupCountText.color = filledColor;
            Progress.FillGroup(groupType);
        }
    }

    public void ToggleExpand()
    {
        expanded = !expanded;
        // Needs SetLayout to have been called first.
        groupLayout.gameObject.SetActive(expanded);
    }
}
