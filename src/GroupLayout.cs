/*
 * Lets callers show or hide the whole GameObject this component sits on.
 */
using UnityEngine;

public class GroupLayout : MonoBehaviour
{
    public void SetActive(bool isActive)
    {
        this.gameObject.SetActive(isActive);
    }
}
