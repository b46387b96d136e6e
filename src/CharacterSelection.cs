/*
 * Runs a shop carousel over this object's children, showing one character at a time, and keeps
 * ownership, coins and the chosen character in PlayerPrefs. Start builds the list and shows the
 * saved choice, LeftBtn and RightBtn step through it with wraparound, and CharacterSelectedBtn
 * buys or selects the shown one. The label reads "Selected" when the index equals the
 * SelectedCharacter key, "Select" when the key named by the index as text holds 1, and "Buy"
 * otherwise. Missing keys read as 0, so on first run character 0 counts as selected and nothing is
 * owned.
 */
using UnityEngine.UI;
using UnityEngine;

public class CharacterSelection : MonoBehaviour
{
    /// <summary>
    /// Start replaces this with the children of this object in hierarchy order, so any array set in
    /// the Inspector is discarded.
    /// </summary>
    public GameObject[] CharacterList;
    public GameObject ShopPanel;
    /// <summary>
    /// Index of the character currently shown. Start sets it to the saved selection, and LeftBtn
    /// and RightBtn keep it inside CharacterList's bounds.
    /// </summary>
    int index;
    public Text CoinText;
    public Text ButtonText; 
    /// <summary>
    /// Prices match characters by position. Start reads one entry per child, so this array needs at
    /// least as many entries as there are children.
    /// </summary>
    public int[] Prices;

   /// <summary>
   /// Rereads the saved keys each time the object is enabled, using the index left from the last
   /// visit.
   /// </summary>
   void OnEnable()
   {
        ButtonText.text = index == PlayerPrefs.GetInt("SelectedCharacter") ? "Selected" : PlayerPrefs.GetInt(index.ToString()) == 1 ? "Select" : "Buy";
   }
    void Start()
    {
        // A missing Money key shows as 0.
        CoinText.text = (PlayerPrefs.GetInt("Money",0)).ToString();

        index = PlayerPrefs.GetInt("SelectedCharacter");
        // The label can be fixed here because index has just been set to the saved selection.
        ButtonText.text = "Selected";
      

        CharacterList = new GameObject[transform.childCount];
        for (int i = 0; i < transform.childCount; i++)
        {
            CharacterList[i] = transform.GetChild(i).gameObject;
            // Writes the price into each character's first child, so a price of 250 shows as "$
            // 250".
            CharacterList[i].transform.GetChild(0).GetComponent<Text>().text = "$ " + Prices[i];
        }
        // Every character is hidden first, so only the saved selection ends up visible.
        foreach (GameObject go in CharacterList)
        {
            go.SetActive(false);
        }
        // The saved index must be below the child count for this lookup to succeed.
        if (CharacterList[index])
        {
            CharacterList[index].SetActive(true);
        }
    }

    /// <summary>
    /// Hides the current character, steps back one and wraps, so with 10 children index 0 becomes
    /// 9. The label then follows the same three-way rule as OnEnable.
    /// </summary>
    public void LeftBtn()
    {
        CharacterList[index].SetActive(false);
        index--;
        if (index < 0)
        {
            index = CharacterList.Length - 1;
        }
        CharacterList[index].SetActive(true);
        if (index == PlayerPrefs.GetInt("SelectedCharacter"))
        {
            ButtonText.text = "Selected";
        }
        else if (PlayerPrefs.GetInt(index.ToString()) == 1)
        {
            ButtonText.text = "Select";
        }
        else
        {
            ButtonText.text = "Buy";
        }
    }
    /// <summary>
    /// Steps forward instead of back, so with 10 children index 9 wraps to 0.
    /// </summary>
    public void RightBtn()
    {
        CharacterList[index].SetActive(false);
        index++;
        if (index >= CharacterList.Length)
        {
            index = 0;
        }
        CharacterList[index].SetActive(true);

        if (index == PlayerPrefs.GetInt("SelectedCharacter"))
        {
            ButtonText.text = "Selected";
        }
        else if (PlayerPrefs.GetInt(index.ToString()) == 1)
        {
            ButtonText.text = "Select";
        }
        else
        {
            ButtonText.text = "Buy";
        }

    }
    /// <summary>
    /// Buys or selects the shown character. Only indices 0 to 9 are handled, and any other index
    /// does nothing.
    /// </summary>
    public void CharacterSelectedBtn()
    {
        // Character 0 costs nothing. If it is not yet owned, it is marked owned and selected, but
        // the panel stays open and the label is unchanged. If it is already owned, it is selected
        // and the panel closes.
        if (index == 0)
        {
            if (PlayerPrefs.GetInt(index.ToString(), 0) == 0)
            {
                PlayerPrefs.SetInt(index.ToString(), 1);
                PlayerPrefs.SetInt("SelectedCharacter", index);
            }
            else
            {
                PlayerPrefs.SetInt("SelectedCharacter", index);
                ShopPanel.SetActive(false);
            }

        }
        else if (index == 1)
        {

            // Indices 1 to 9 repeat this same block. An unowned character is bought only when its
            // price is at most the saved Money; otherwise nothing changes and the panel stays
            // open.
            if (PlayerPrefs.GetInt(index.ToString(), 0) == 0)
            {
                if (Prices[index] <= PlayerPrefs.GetInt("Money"))
                {
                    PlayerPrefs.SetInt(index.ToString(), 1);
                    // Deducts the price, so 500 coins and a price of 200 leave 300. The character
                    // is then selected, the coin text refreshed and the panel closed.
                    PlayerPrefs.SetInt("Money", PlayerPrefs.GetInt("Money") - Prices[index]);
                    PlayerPrefs.SetInt("SelectedCharacter", index);
                    CoinText.text = (PlayerPrefs.GetInt("Money", 0)).ToString();
                    ShopPanel.SetActive(false);
                    ButtonText.text = "Selected";
                }

            }
            else
            {
                // An owned character is only selected: no coins are spent and the label is left as
                // it was before the panel closes.
                PlayerPrefs.SetInt("SelectedCharacter", index);
                ShopPanel.SetActive(false);
            }
        }
        else if (index == 2)
        {
            if (PlayerPrefs.GetInt(index.ToString(), 0) == 0)
            {
                if (Prices[index] <= PlayerPrefs.GetInt("Money"))
                {
                    PlayerPrefs.SetInt(index.ToString(), 1);
                    PlayerPrefs.SetInt("Money", PlayerPrefs.GetInt("Money") - Prices[index]);
                    PlayerPrefs.SetInt("SelectedCharacter", index);
                    CoinText.text = (PlayerPrefs.GetInt("Money", 0)).ToString();
                    ShopPanel.SetActive(false);
                    ButtonText.text = "Selected";
                }

            }
            else
            {
                PlayerPrefs.SetInt("SelectedCharacter", index);
                ShopPanel.SetActive(false);
            }
        }
        else if (index == 3)
        {
            if (PlayerPrefs.GetInt(index.ToString(), 0) == 0)
            {
                if (Prices[index] <= PlayerPrefs.GetInt("Money"))
                {
                    PlayerPrefs.SetInt(index.ToString(), 1);
                    PlayerPrefs.SetInt("Money", PlayerPrefs.GetInt("Money") - Prices[index]);
                    PlayerPrefs.SetInt("SelectedCharacter", index);
                    CoinText.text = (PlayerPrefs.GetInt("Money", 0)).ToString();
                    ShopPanel.SetActive(false);
                    ButtonText.text = "Selected";
                }

            }
            else
            {
                PlayerPrefs.SetInt("SelectedCharacter", index);
                ShopPanel.SetActive(false);
            }
        }
        else if (index == 4)
        {
            if (PlayerPrefs.GetInt(index.ToString(), 0) == 0)
            {
                if (Prices[index] <= PlayerPrefs.GetInt("Money"))
                {
                    PlayerPrefs.SetInt(index.ToString(), 1);
                    PlayerPrefs.SetInt("Money", PlayerPrefs.GetInt("Money") - Prices[index]);
                    PlayerPrefs.SetInt("SelectedCharacter", index);
                    CoinText.text = (PlayerPrefs.GetInt("Money", 0)).ToString();
                    ShopPanel.SetActive(false);
                    ButtonText.text = "Selected";
                }

            }
            else
            {
                PlayerPrefs.SetInt("SelectedCharacter", index);
                ShopPanel.SetActive(false);
            }
        }
        else if (index == 5)
        {
            if (PlayerPrefs.GetInt(index.ToString(), 0) == 0)
            {
                if (Prices[index] <= PlayerPrefs.GetInt("Money"))
                {
                    PlayerPrefs.SetInt(index.ToString(), 1);
                    PlayerPrefs.SetInt("Money", PlayerPrefs.GetInt("Money") - Prices[index]);
                    PlayerPrefs.SetInt("SelectedCharacter", index);
                    CoinText.text = (PlayerPrefs.GetInt("Money", 0)).ToString();
                    ShopPanel.SetActive(false);
                    ButtonText.text = "Selected";
                }

            }
            else
            {
                PlayerPrefs.SetInt("SelectedCharacter", index);
                ShopPanel.SetActive(false);
            }
        }
        else if (index == 6)
        {
            if (PlayerPrefs.GetInt(index.ToString(), 0) == 0)
            {
                if (Prices[index] <= PlayerPrefs.GetInt("Money"))
                {
                    PlayerPrefs.SetInt(index.ToString(), 1);
                    PlayerPrefs.SetInt("Money", PlayerPrefs.GetInt("Money") - Prices[index]);
                    PlayerPrefs.SetInt("SelectedCharacter", index);
                    CoinText.text = (PlayerPrefs.GetInt("Money", 0)).ToString();
                    ShopPanel.SetActive(false);
                    ButtonText.text = "Selected";
                }

            }
            else
            {
                PlayerPrefs.SetInt("SelectedCharacter", index);
                ShopPanel.SetActive(false);
            }
        }
        else if (index == 7)
        {
            if (PlayerPrefs.GetInt(index.ToString(), 0) == 0)
            {
                if (Prices[index] <= PlayerPrefs.GetInt("Money"))
                {
                    PlayerPrefs.SetInt(index.ToString(), 1);
                    PlayerPrefs.SetInt("Money", PlayerPrefs.GetInt("Money") - Prices[index]);
                    PlayerPrefs.SetInt("SelectedCharacter", index);
                    CoinText.text = (PlayerPrefs.GetInt("Money", 0)).ToString();
                    ShopPanel.SetActive(false);
                    ButtonText.text = "Selected";
                }

            }
            else
            {
                PlayerPrefs.SetInt("SelectedCharacter", index);
                ShopPanel.SetActive(false);
            }
        }
        else if (index == 8)
        {
            if (PlayerPrefs.GetInt(index.ToString(), 0) == 0)
            {
                if (Prices[index] <= PlayerPrefs.GetInt("Money"))
                {
                    PlayerPrefs.SetInt(index.ToString(), 1);
                    PlayerPrefs.SetInt("Money", PlayerPrefs.GetInt("Money") - Prices[index]);
                    PlayerPrefs.SetInt("SelectedCharacter", index);
                    CoinText.text = (PlayerPrefs.GetInt("Money", 0)).ToString();
                    ShopPanel.SetActive(false);
                    ButtonText.text = "Selected";
                }

            }
            else
            {
                PlayerPrefs.SetInt("SelectedCharacter", index);
                ShopPanel.SetActive(false);
            }
        }
        else if (index == 9)
        {
            if (PlayerPrefs.GetInt(index.ToString(), 0) == 0)
            {
                if (Prices[index] <= PlayerPrefs.GetInt("Money"))
                {
                    PlayerPrefs.SetInt(index.ToString(), 1);
                    PlayerPrefs.SetInt("Money", PlayerPrefs.GetInt("Money") - Prices[index]);
                    PlayerPrefs.SetInt("SelectedCharacter", index);
                    CoinText.text = (PlayerPrefs.GetInt("Money", 0)).ToString();
                    ShopPanel.SetActive(false);
                    ButtonText.text = "Selected";
                }

            }
            else
            {
                PlayerPrefs.SetInt("SelectedCharacter", index);
                ShopPanel.SetActive(false);
            }
        
        }
    }
}
