/*
 * One of the two slots that hold the cards picked for crafting. It adds to Card a shake animation
 * for failed recipes, a dissolve driven by the image material's "_Dissolve" value for successful
 * ones, and a fade-in that restores the slot afterwards. Dissolve and Reappear share one coroutine
 * handle, so starting either stops the other. Clicking a slot first runs the base click handling
 * and then tells GameController to empty the slot.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;
using UnityEngine;

[RequireComponent(typeof(Animator))]
[RequireComponent(typeof(Image))]
public class PickedCard : Card
{
    [SerializeField]
    private Text nameText;

    // Stores Animator reference
    private Animator animator;
    // Stores the shader's material
    private Material material;
    // Stores the reference to the coroutine
    private Coroutine dissolve;

    private void Awake()
    {
        animator = GetComponent<Animator>();
        material = GetComponent<Image>().material;
    }

    private void Start()
    {
        // Subscribed in Start rather than Awake because GameController.instance is assigned in
        // GameController's Awake.
        PickedCardClicked += GameController.instance.PickedCardClicked;
    }

    public void Dissolve() 
    {
        if (dissolve != null)
        {
            StopCoroutine(dissolve);
        }
        dissolve = StartCoroutine(PlayDissolve());
    }

    private IEnumerator PlayDissolve()
    {
        // Over one second _Dissolve goes from 0 to 1 while the name fades out; the end values are
        // set after the loop because deltaTime steps rarely land exactly on one.
        material.SetFloat("_Dissolve", 0f);
        nameText.color = new Color(0.1f, 0.1f, 0.1f, 1f);
        float time = 1f;
        for (float t = 0f; t < time; t += Time.deltaTime)
        {
            material.SetFloat("_Dissolve", t / time);
            nameText.color = new Color(0.1f, 0.1f, 0.1f, 1f - t / time);
            yield return null;
        }
        material.SetFloat("_Dissolve", 1f);
        nameText.color = new Color(0.1f, 0.1f, 0.1f, 0f);
    }

    public void Reappear()
    {
        if (dissolve != null)
        {
            StopCoroutine(dissolve);
        }
        dissolve = StartCoroutine(PlayReappear());
    }

    private IEnumerator PlayReappear()
    {
        // _Dissolve is reset at once, and the card back and name fade from transparent to opaque
        // over half a second.
        material.SetFloat("_Dissolve", 0f);
        cardBackImage.color = new Color(1f, 1f, 1f, 0f);
        nameText.color = new Color(0.1f, 0.1f, 0.1f, 0f);
        float time = 0.5f;
        for (float t = 0f; t < time; t += Time.deltaTime)
        {
            cardBackImage.color = new Color(1f, 1f, 1f, t / time);
            nameText.color = new Color(0.1f, 0.1f, 0.1f, t / time);
            yield return null;
        }
        cardBackImage.color = new Color(1f, 1f, 1f, 1f);
        nameText.color = new Color(0.1f, 0.1f, 0.1f, 1f);
    }

    public void PlayShakeAnim()
    {
        // Needs a "Shake" trigger on the Animator's controller.
        animator.SetTrigger("Shake");
    }

    public delegate void PickedCardClickEventHandler(PickedCard card);
    public event PickedCardClickEventHandler PickedCardClicked;

    public override void Select()
    {
        // Run the Select method from the Card component
        base.Select();

        // Notifies subscribers
        PickedCardClicked?.Invoke(this);
    }
}
