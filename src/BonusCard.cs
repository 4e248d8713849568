using UnityEngine;

/// <summary>
/// The bonus card: shows an item for each page whose bonus was found and fires the emitters when
/// any was; back returns to the page that opened it, and the reset panel's accept forgets them.
/// </summary>
public class BonusCard : MonoBehaviour
{
    private static BonusCard instance;

    // Looked up on first use, so that objects woken before this one can subscribe.
    public static BonusCard Instance
    {
        get
        {
            if (instance == null)
            {
                Object[] found = FindObjectsOfType(typeof(BonusCard));
                instance = found.Length > 0 ? (BonusCard)found[0] : null;
            }
            return instance;
        }
    }

    public delegate void FireEmmiterEventHandler();
    public event FireEmmiterEventHandler FireEmmiter;

    /// <summary>
    /// One per page, in the book's order.
    /// </summary>
    public GameObject[] items;
    public BrodcastCollider back;
    public BrodcastCollider resetAccept;

    void Start()
    {
        back.Input += new BrodcastCollider.InputEventHandler(ButtonAction);
        resetAccept.Input += new BrodcastCollider.InputEventHandler(ButtonAction);

        bool anyFound = false;
        for (int i = 0; i < items.Length; i++)
        {
            bool found = Preferences.Instance.IsBonusFound(SceneLoader.Instance.bookScenes[i]);
            items[i].SetActive(found);
            anyFound = anyFound || found;
        }
        if (anyFound && FireEmmiter != null)
        {
            FireEmmiter();
        }
    }

    private void ButtonAction(InputPhase inputPhase, BrodcastCollider brodcastCollider)
    {
        if (inputPhase != InputPhase.InputBegan)
        {
            return;
        }
        if (brodcastCollider == back)
        {
            Application.LoadLevel(Preferences.Instance.GetBonusRedirectLevel());
        }
        else
        {
            foreach (string page in SceneLoader.Instance.bookScenes)
            {
                Preferences.Instance.ResetBonus(page);
            }
            foreach (GameObject item in items)
            {
                item.SetActive(false);
            }
        }
    }
}
