/*
 * Runs the crafting loop: discovered cards clicked in the collection fill two picked slots, and
 * once both are filled the pair is checked through Progress. A valid pair dissolves the slots and
 * opens the craft message; an invalid pair shakes them and empties them after 0.4 seconds.
 * Clicking an undiscovered card shows a hint instead, spending one if it was not used before. It
 * also regenerates one hint per 30 minutes up to five and saves progress on pause and quit.
 * checkCoroutine acts as a lock: while it is set, clicks on discovered cards are ignored.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class GameController : MonoBehaviour
{
    [SerializeField]
    private PickedCard firstCard;
    [SerializeField]
    private PickedCard secondCard;
    [SerializeField]
    private CraftMessage craftMessage;
    [SerializeField]
    private HintMessage hintMessage;
    [SerializeField]
    private NoHintsMessage noHintsMessage;
    [SerializeField]
    private Image darkBackground;

    private Coroutine checkCoroutine;
    private Coroutine bgCoroutine;

    /// <summary>
    /// Wall-clock time in milliseconds when the current 30-minute hint period started; it is also
    /// written to the save file.
    /// </summary>
    public long lastHintUse { get; private set; }

    /// <summary>
    /// 1800000 ms is 30 minutes per regenerated hint.
    /// </summary>
    const long hintWaitMilliseconds = 1800000;

    public static GameController instance;

    private void Awake()
    {
        instance = this;
        hintMessage.Close();
    }

    // Start is called before the first frame update
    void Start()
    {
        ClearCards();
        craftMessage.Close();
        // A new game checks the pair NONE + NONE, so whatever RecipeData yields for it is
        // discovered and shown as the starting cards.
        if (Progress.isNewGame)
        {
            CheckCards(ItemType.NONE, ItemType.NONE);
        } else
        {
            lastHintUse = Progress.loadedLastHintUse;
        }
    }

    private void Update()
    {
        long now = System.DateTime.Now.Ticks / System.TimeSpan.TicksPerMillisecond;
        // Each full period that has passed gives one hint and moves the start forward by one
        // period, so time spent away is paid out at once. Example: 3 hints and a start 70 minutes
        // ago gives a hint (start now 40 minutes ago), another (10 minutes ago), and stops at 5.
        while (HintCounter.instance.hintCount < 5 && now - lastHintUse > hintWaitMilliseconds)
        {
            HintCounter.instance.GainHint();
            lastHintUse += hintWaitMilliseconds;
        }
    }

    public string GetRemainingHintTime()
    {
        long now = System.DateTime.Now.Ticks / System.TimeSpan.TicksPerMillisecond;
        // Example: 1,000,000 ms elapsed leaves 800,000 ms, which is 800 seconds, shown as 13:20.
        long leftoverMilliseconds = hintWaitMilliseconds - (now - lastHintUse);
        int seconds = (int)(leftoverMilliseconds / 1000);
        int minutes = seconds / 60;
        int leftoverSeconds = seconds % 60;
        return minutes.ToString("00") + ":" + leftoverSeconds.ToString("00");
    }

    public void SetLastHintUse(long lastHintUse)
    {
        this.lastHintUse = lastHintUse;
    }

    public void CardClicked(ItemType itemType, bool isActive)
    {
        if (isActive)
        {
            if (checkCoroutine != null)
            {
                return;
            }
            // The first empty slot is filled; the second slot can already be filled when the first
            // was emptied by clicking it, and then the pair is checked at once.
            if (firstCard.isActive)
            {
                secondCard.SetActive(true, true, false);
                secondCard.SetItemType(itemType);
                ItemType firstType = firstCard.GetItemType();
                ItemType secondType = secondCard.GetItemType();
                CheckCards(firstType, secondType);
            }
            else
            {
                firstCard.SetActive(true, true, false);
                firstCard.SetItemType(itemType);
                if (secondCard.isActive)
                {
                    ItemType firstType = firstCard.GetItemType();
                    ItemType secondType = secondCard.GetItemType();
                    CheckCards(firstType, secondType);
                }
            }
        }
        else
        {
            // A hint already used for this item is shown again at no cost.
            if (Progress.CheckHintUsed(itemType))
            {
                hintMessage.SetMessage(itemType);
            } else if (HintCounter.instance.hintCount > 0)
            {
                // At five hints the regeneration loop is idle, so the first hint spent starts the
                // 30-minute period now; below five the running period is kept.
                if (HintCounter.instance.hintCount == 5)
                {
                    lastHintUse = System.DateTime.Now.Ticks / System.TimeSpan.TicksPerMillisecond;
                }
                CardList.instance.SetHintUsed(itemType, true);
                Progress.UseHint(itemType);
                hintMessage.SetMessage(itemType);
            } else {
                noHintsMessage.gameObject.SetActive(true);
            }

            ChangeBackground(new Color(0f, 0f, 0f, 0.75f));
        }
    }

    public void PickedCardClicked(PickedCard card)
    {
        card.SetActive(false, false, false);
    }

    private void CheckCards(ItemType firstType, ItemType secondType)
    {
        Dictionary<bool, List<ItemType>> resultLists = Progress.CheckCards(firstType, secondType);
        // Null means the pair matches no recipe.
        if (resultLists == null)
        {
            checkCoroutine = StartCoroutine(InvalidRecipe());
        }
        else
        {
            // New items are turned on in the collection before the message opens.
            foreach (ItemType itemType in resultLists[true])
            {
                CardList.instance.SetActive(itemType, true, true);
            }
            checkCoroutine = StartCoroutine(ValidRecipe(resultLists));
        }
    }

    private IEnumerator InvalidRecipe()
    {
        // Raycasts on the picked cards are turned off while they shake.
        firstCard.SetActive(true, false, false);
        secondCard.SetActive(true, false, false);
        firstCard.PlayShakeAnim();
        secondCard.PlayShakeAnim();
        yield return new WaitForSeconds(0.4f);
        ClearCards();
        checkCoroutine = null;
    }

    private IEnumerator ValidRecipe(Dictionary<bool, List<ItemType>> results)
    {
        ChangeBackground(new Color(0f, 0f, 0f, 0.75f));
        firstCard.Dissolve();
        secondCard.Dissolve();
        // The message opens one frame later; checkCoroutine stays set until then, so clicks in
        // between are dropped.
        yield return null;
        craftMessage.SetMessage(results);
        ClearCards();
        checkCoroutine = null;
    }

    public void CloseMessage()
    {
        ChangeBackground(new Color(0f, 0f, 0f, 0f));
        firstCard.Reappear();
        secondCard.Reappear();
    }
    
    private void ChangeBackground(Color targetColor)
    {
        if (bgCoroutine != null)
        {
            // Stopping the running fade keeps two coroutines from writing the color; the new fade
            // starts from whatever color was reached.
            StopCoroutine(bgCoroutine);
        }
        bgCoroutine = StartCoroutine(ChangeBackgroundCo(targetColor));
    }

    private IEnumerator ChangeBackgroundCo(Color targetColor)
    {
        float time = 0.5f;
        Color startColor = darkBackground.color;
        for (float t = 0f; t < time; t += Time.deltaTime)
        {
            darkBackground.color = Color.Lerp(startColor, targetColor, t / time);
            yield return null;
        }
        // The loop stops before t reaches the duration, so the exact target is set at the end.
        darkBackground.color = targetColor;
    }

    private void ClearCards()
    {
        firstCard.SetActive(false, false, false);
        secondCard.SetActive(false, false, false);
    }

    private void OnApplicationPause(bool pause)
    {
        // Will be called when the app is minimized to also save the game
        if (pause)
        {
            // pause is true when the app goes to the background.
            Progress.SaveData();
        }
    }

    private void OnApplicationQuit()
    {
        Progress.SaveData();
    }
}
