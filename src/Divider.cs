using UnityEngine;
using UnityEngine.UI;

public class Divider : MonoBehaviour
{
    [SerializeField]
    private RectTransform actualDivider;

    // Update is called once per frame
    void Update()
    {
        actualDivider.position = this.transform.position;
    }
}
