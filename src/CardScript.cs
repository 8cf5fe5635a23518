/*
 * Each rank card the player bets on carries this component. Click stakes the chip value in
 * GameController.Coin, takes it from totalAvailCoin, adds a chip prefab as a child and keeps the
 * card's total in GameController.myCardList as a BetCard. A cancel flow runs through
 * GameController events subscribed in OnEnable. onRefundCardCoin locks the card and shows its
 * close icon, and RemoveCoin hides the stake and adds it to cancelBetCoin. YesCloseIcon then drops
 * the bet, or NoCloseIcon restores it. BottomPanel disables cards whose rank is used up and calls
 * reset between rounds.
 */
using UnityEngine;
using UnityEngine.UI;

public class CardScript : MonoBehaviour {

	public Text Coin;
	/// <summary>
	/// Running total staked on this card; it is what the BetCard stores.
	/// </summary>
	public int CoinValue;

	public Image selectedCard;
	public GameObject coinBackground;
	GameObject closeIcon;
	/// <summary>
	/// Set by RemoveCoin to mark the card for cancellation; the yes and no handlers act on it and
	/// then clear it.
	/// </summary>
	public bool isSelected = false;
    public GameObject Cross;
    /// <summary>
    /// Set false by BottomPanel once all four cards of this rank are dealt; Click then takes no
    /// bet.
    /// </summary>
    public bool Enable = true;

    // Use this for initialization
    void Start() {
        // Fills coinBackground, closeIcon and Cross from children with matching tags and hides
        // them; reset and the close handlers use these fields.
        for (int i = 0; i < transform.childCount; i++)
        {
            if (transform.GetChild(i).tag.Equals("coinBackground"))
            {
                coinBackground = transform.GetChild(i).gameObject;
                coinBackground.SetActive(false);
            }
            if (transform.GetChild(i).tag.Equals("cancel"))
            {
                closeIcon = transform.GetChild(i).gameObject;
                closeIcon.SetActive(false);
            }

            if (transform.GetChild(i).tag.Equals("cross"))
            {
                Cross = transform.GetChild(i).gameObject;
                Cross.SetActive(false);
            }
        }
    }

    // Update is called once per frame
    void Update () {
	
	}
    /// <summary>
    /// Clears the stake display, hides the overlays, allows bets again and destroys the chip
    /// children; it does not touch myCardList.
    /// </summary>
    public void reset()
    {
        Coin.text = "";
        CoinValue = 0;
        Cross.SetActive(false);
        closeIcon.SetActive(false);

        coinBackground.SetActive(false);
        Enable = true;

        for (int i = 0; i < transform.childCount; i++)
        {
            Transform childObject = transform.GetChild(i);

            if (childObject.gameObject.name.Contains("coin"))
            {
                Destroy(childObject.gameObject);
            }
            if (childObject.gameObject.name.Contains("cross"))
            {
                childObject.gameObject.SetActive(false);
            }

        }

    }
    public void Click()
    {
        if (Enable)
        {
            // The chip value must be positive and affordable. Example: Coin 100 with 250 available
            // leaves 150 available, and CoinValue goes from 0 to 100.
            if (GameController.Coin <= GameController.totalAvailCoin && GameController.Coin > 0)
            {
                GameController.refundedCoin();
                CoinValue = CoinValue + GameController.Coin;
                GameController.totalAvailCoin -= GameController.Coin;
                // The prefab is loaded as "coin_" plus the chip value, so each chip value needs a
                // matching Resources prefab; the "coin" in its name is how other code finds chips.
                GameObject coin = Instantiate(Resources.Load("coin_" + GameController.Coin)) as GameObject;
                GameController.PlayCoinSound();
                coinBackground.SetActive(true);

                if (coin)
                {
                    coin.transform.parent = transform;
                    coin.transform.position = new Vector3(transform.position.x + 0.5f, transform.position.y + 0.8f, transform.position.z);
                    coin.transform.localScale = new Vector3(1.1f, 1.1f, 1.1f);
                }
                else
                {
                    print("not found");
                }

                Coin.text = "" + CoinValue;
                // The object's name is its rank number, the same name BottomPanel looks up.
                int whichCardNumber = int.Parse(gameObject.transform.name);

                bool isNewBet = true;
                foreach (BetCard bc in GameController.myCardList)
                {

                    if (bc.card == whichCardNumber)
                    {
                        // Stores the card's new total, not the increment.
                        bc.coin = CoinValue;

                        isNewBet = false;
                    }

                }

                if (isNewBet)
                {
                    BetCard bcd = new BetCard();

                    bcd.coin = CoinValue;
                    bcd.card = whichCardNumber;

                    GameController.myCardList.Add(bcd);
                }
            }
            else
            {
                GameController.showToast("You don't have enough coin to bet this card ");
            }
        }
        else
        {
            print("selected card are disable"); 
        }
    }
    public void ApplyBet(string selectedCard)
    {
        if (Coin.text != null)
        {
            Coin.text = selectedCard;
            Debug.Log("working");
        }
    }

    /// <summary>
    /// Subscribing here and unsubscribing in OnDisable means disabled or destroyed cards stop
    /// receiving the static events.
    /// </summary>
    public void OnEnable() {
        GameController.onRefundCardCoin += onRefundCardCoin;
        GameController.onYesAction += YesCloseIcon;
        GameController.onNoAction += NoCloseIcon;
    }

    public void OnDisable() {

        GameController.onRefundCardCoin -= onRefundCardCoin;
        GameController.onYesAction -= YesCloseIcon;
        GameController.onNoAction -= NoCloseIcon;
    }

    public void activeCoin()
    { 
        coinBackground.SetActive(true); 
    }
	/// <summary>
	/// Removes this card's bet and destroys its chips when it was marked. If no bet matches, Remove
	/// gets a new BetCard that is not in the list, so nothing is removed.
	/// </summary>
	public void YesCloseIcon()
	{
		transform.GetComponent<Button>().enabled=true;

        if (isSelected)
        {
            int cardNumber = int.Parse(gameObject.transform.name);
            BetCard bettedCard = new BetCard();

            foreach (BetCard bc in GameController.myCardList)
            {
                if (cardNumber == bc.card)
                {
                    bettedCard = bc;
                }

            }

            GameController.myCardList.Remove(bettedCard);
            CoinValue = 0;

            for (int i = 0; i < transform.childCount; i++)
            {
                Transform childObject = transform.GetChild(i);

                if (childObject.gameObject.name.Contains("coin"))
                {
                    Destroy(childObject.gameObject);
                }

            }

        }

        closeIcon.SetActive(false);
        isSelected = false;
	}


	/// <summary>
	/// Undoes RemoveCoin for a marked card with a stake: shows the label, subtracts the stake from
	/// cancelBetCoin and makes the chips opaque. A name containing "Image_" also contains "Image",
	/// so such children are hidden and then shown again; other "Image" children stay hidden.
	/// </summary>
	public void NoCloseIcon()
	{
		transform.GetComponent<Button>().enabled=true;
        
        closeIcon.SetActive(false);

        if (isSelected && CoinValue >0)
        {
            coinBackground.SetActive(true);
            Coin.text = "" + CoinValue;
            GameController.cancelBetCoin -= CoinValue;

            for (int i = 0; i < transform.childCount; i++)
            {
                Transform childObject = transform.GetChild(i);

                if (childObject.gameObject.name.Contains("coin"))
                {
                    Color coinColor = childObject.gameObject.GetComponent<Image>().color;
                    coinColor.a = 1f;
                    childObject.gameObject.GetComponent<Image>().color = coinColor;

                }
                if (childObject.gameObject.name.Contains("Image"))
                {
                    
                    childObject.gameObject.SetActive(false);

                }

                if (childObject.gameObject.name.Contains("Image_"))
                {

                    childObject.gameObject.SetActive(true);

                }

            }
        }

            isSelected = false;

    }

    /// <summary>
    /// Locks the card's button and shows the close icon only if a chip child exists, moving the
    /// icon to the last sibling so it draws on top.
    /// </summary>
    void onRefundCardCoin()
    {
        transform.GetComponent<Button>().enabled = false;
        for (int i = 0; i < transform.childCount; i++)
        {
            Transform childObject = transform.GetChild(i);

            if (childObject.gameObject.name.Contains("coin"))
            {
                closeIcon.SetActive(true);
                closeIcon.transform.SetSiblingIndex(transform.childCount - 1);
            }

        }
    }


    /// <summary>
    /// Chips are made transparent, not destroyed, so NoCloseIcon can restore them.
    /// </summary>
    public void RemoveCoin()
    {


        isSelected = true;

        coinBackground.SetActive(false);
        Coin.text = "";

        GameController.cancelBetCoin += CoinValue;

        for (int i = 0; i < transform.childCount; i++)
        {
            Transform childObject = transform.GetChild(i);

            if (childObject.gameObject.name.Contains("coin"))
            {
                Color coinColor = childObject.gameObject.GetComponent<Image>().color;
                coinColor.a = 0f;
                childObject.gameObject.GetComponent<Image>().color = coinColor;

            }
            if (childObject.gameObject.name.Contains("Image"))
            {

                childObject.gameObject.SetActive(false);

            }

        }

    }
    public void AddRemovedCoin()
    {

    }
}

/// <summary>
/// card is the rank number from the card object's name; coin is the total staked on it.
/// </summary>
[System.Serializable]
public class BetCard
{
    public int coin;
    public int card;
}
