/*
 * Lays out dealt cards on the andar and bahar strips, settles the player's bets held in
 * GameController.myCardList as each card lands, deals three final cards into holder images, and
 * saves a record of each round to a JSON file under persistentDataPath. sendCardAndar and
 * sendCardBahar record each card number in DistributedCardArray and in per-round JSON arrays. They
 * then call CardStatus, which crosses out a rank once all four of its cards have appeared, and
 * they animate and settle the card. A card matching a bet's rank takes the stake when dealt to
 * andar and pays double when dealt to bahar; on private tables the new balance is also written to
 * PlayerPrefs and posted to the server. LastCard3 writes the round's history, and RestartGame
 * schedules clearSecne to empty the table and reset the shared lists.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System;
using UnityEngine.UI;
using SimpleJSON;
using System.IO;
using System.Text;
using System.Threading;
public class BottomPanel : MonoBehaviour
{
    /// <summary>
    /// Template found by name at Start; every dealt card is an Instantiate copy of it, and its
    /// position is where each deal animation starts.
    /// </summary>
    GameObject cardPack;
    GameObject panel;

    /// <summary>
    /// World position of the first andar slot; slot n sits 0.3 units further along x, so slot 2 is
    /// at andar.x + 0.6.
    /// </summary>
    Vector3 andar;
    Vector3 bahar;
    Vector3 RemainImg1;
    Vector3 RemainImg2;
   Vector3 RemainImg3;

    /// <summary>
    /// Holder images for the three final cards; hidden at Start and in clearSecne, and shown by
    /// destroyCard when a final card arrives.
    /// </summary>
    GameObject RemainingCard1;
    GameObject RemainingCard2;
    GameObject RemainingCard3;
    public GameObject RemainCoin1;
    public GameObject RemainCoin2;
    public GameObject RemainCoin3;


    int  counter = 0;

    public Text cardTimer;
    private float secondsCount = 5;
    bool Timer;
    public bool cheakBahar;
    public bool cheakCardStatus = true;
    int cardCounter;
    /// <summary>
    /// Ranks (0-12) already crossed out, so CardStatus acts on each rank once until clearSecne
    /// empties this list.
    /// </summary>
    ArrayList checkedCard = new ArrayList();
    string Filepath = string.Empty;
    Vector3 ActualPositionAnimationText;

    /// <summary>
    /// Every card number dealt this round, animated or placed by the Backup methods; CardStatus
    /// scans it.
    /// </summary>
    ArrayList DistributedCardArray = new ArrayList();
    /// <summary>
    /// Bets settled by a dealt card are collected here and removed from myCardList after the loop,
    /// because removing from a list inside its own foreach throws.
    /// </summary>
    List<BetCard> copyList = new List<BetCard>();


    /// <summary>
    /// Per-round arrays of {"card": n} objects; storeHistory nests them in one round record and
    /// then replaces them with new arrays.
    /// </summary>
    private JSONArray HisAndarCard = new JSONArray();
    private JSONArray HisBaharCard = new JSONArray();
    private JSONArray HisLast3Card = new JSONArray();
    private JSONArray HisCoin = new JSONArray();

    /// <summary>
    /// Whole history array loaded from the file at Start; each finished round is appended to it and
    /// the whole array is rewritten.
    /// </summary>
    private JSONNode HistoryList = new JSONNode();


    Sprite foldCard;
    public int userBetCoin;


    public Camera MainCamera;

    public GameObject CoinAnimation;

    public ParticleSystem CAnimation;


    public bool isCardDistribute;

    GameObject baharStrip;
    GameObject andarStrip;

    public TextAsset asset;


	// Use this for initialization
	void Start () {
        // Must be set before readhistry, which opens this path.
        Filepath =  Application.persistentDataPath + "/record.txt";
        HistoryList = readhistry();
        Debug.Log("total ====>>" + HistoryList.ToString());
        
        // Bets are stored in a shared static list, so any left from a previous scene are dropped
        // here.
        GameController.myCardList.Clear();
         Timer = true;
         panel = GameObject.Find("Panel");
         cardPack = GameObject.Find("cardPack"); 
         baharStrip = GameObject.Find("bahar");
         andarStrip = GameObject.Find("andar");


        andar = GameObject.Find("CardAndar").transform.position;
        bahar = GameObject.Find("CardBahar").transform.position;

        RemainingCard1 = GameObject.Find("RemainImg1");
        RemainingCard1.SetActive(false);


        RemainingCard2 = GameObject.Find("RemainImg2");
        RemainingCard2.SetActive(false);

        RemainingCard3 = GameObject.Find("RemainImg3");
        RemainingCard3.SetActive(false);

        ActualPositionAnimationText = CoinAnimation.transform.position;
         
         
         
    }
    public void PlayMusic()
    {
        GameController.playBackgroundSound();
    }
        // Update is called once per frame
    void Update()
    {
    }

    public void CardStatus()
    {
        // For each rank 0-12, counts dealt cards whose number is the rank plus 0, 13, 26 or 39.
        // For example, after cards 5, 18, 31 and 44 are dealt, rank 5 reaches a count of 4, and
        // the scene object named "5" gets its Cross shown and stops taking bets.
        for(int i = 0; i < 13; i++)
        {
            int CardCountInList = 0;
            foreach (int cardNo in DistributedCardArray)
            {
                    if (i == cardNo || cardNo == i + 13 || cardNo == i + 26 || cardNo == i + 39)
                    {
                        CardCountInList += 1;
                    }
                
            }
            if (CardCountInList >= 4 && checkedCard.Contains(i) == false)
            {
              // Rank cards in the scene are named by their rank number, the same lookup
              // SendAndarCard and SendbaharCard use.
              GameObject card = GameObject.Find( "" + (i));
                if (card)
                {
                    print("card 4 time occur " + card);
                    card.GetComponent<CardScript>().Cross.SetActive(true);
                    card.GetComponent<CardScript>().Enable = false;
                }
                else
                {
                    print("card not found");
                }
                // Recorded even when the object is missing, so the lookup is not repeated on later
                // deals.
                checkedCard.Add(i);
            }


        }

    }
	
	/// <summary>
	/// count is the slot index on the strip. The card is recorded and checked for exhaustion before
	/// SendAndarCard animates it and settles bets.
	/// </summary>
	public void sendCardAndar(int cardNumber, int count){

        GameObject card =  Instantiate(cardPack);
        card.GetComponent<AndarBaharCard>().setCardNumber(cardNumber);
        card.GetComponent<Image>().sprite = Resources.Load<Sprite>("cards/" + (cardNumber));
        DistributedCardArray.Add(cardNumber);
        JSONClass jo = new JSONClass();
        jo.Add("card", (cardNumber)+"");
        HisAndarCard.Add(jo);

        CardStatus();

        // Parented to the strip first; the world position is then set to the deck so the tween
        // starts from the deck.
        card.transform.parent = andarStrip.transform;
        card.transform.position = cardPack.transform.position;
        card.transform.localScale = new Vector3(1, 1, 1);
        SendAndarCard(card, cardNumber,count );
        counter++;

    }
    public void sendCardBahar(int cardNumber, int count)
    {
        GameObject card = Instantiate(cardPack);
        card.GetComponent<AndarBaharCard>().setCardNumber(cardNumber);
        card.GetComponent<Image>().sprite = Resources.Load<Sprite>("cards/" + (cardNumber));
        DistributedCardArray.Add(cardNumber);

        JSONClass jo = new JSONClass();
        jo.Add("card", (cardNumber) + "");
        HisBaharCard.Add(jo);

        CardStatus();
        card.transform.parent = baharStrip.transform;

        card.transform.position = cardPack.transform.position;
        card.transform.localScale = new Vector3(1,1,1);
        SendbaharCard(card,cardNumber, count);
        counter++;
    }
    public void ButtonPress(){
        print("ButtonPress working");
    }

    /// <summary>
    /// Unlike sendCardAndar, places the card straight at slot space with no tween and no bet
    /// settlement, but still records it in history and DistributedCardArray.
    /// </summary>
    public void BackupCardAndar(int cardNumber, int space){

        GameObject card = Instantiate(cardPack);
        card.GetComponent<Image>().sprite = Resources.Load<Sprite>("cards/"+cardNumber);
        card.GetComponent<AndarBaharCard>().setCardNumber(cardNumber);
        DistributedCardArray.Add(cardNumber);

        JSONClass jo = new JSONClass();
        jo.Add("card", (cardNumber) + "");
        HisAndarCard.Add(jo);

        CardStatus();

        card.transform.parent = andarStrip.transform;
        // An index equal to childCount moves the card to the last sibling, so it draws above
        // earlier cards.
        card.transform.SetSiblingIndex(andarStrip.transform.childCount);
        card.transform.position = new Vector3(andar.x +(0.3f*space), andar.y, andar.z);
        card.transform.localScale = new Vector3(1, 1, 1);
        
    }
    public void BackupCardBahar(int cardNumber, int space)
    {
        GameObject card = Instantiate(cardPack);
        card.GetComponent<AndarBaharCard>().setCardNumber(cardNumber);
        card.GetComponent<Image>().sprite = Resources.Load<Sprite>("cards/" + cardNumber);
        DistributedCardArray.Add(cardNumber);


        JSONClass jo = new JSONClass();
        jo.Add("card", (cardNumber) + "");
        HisBaharCard.Add(jo);

        CardStatus();
        card.transform.parent = baharStrip.transform;
       
        card.transform.SetSiblingIndex(baharStrip.transform.childCount);
        card.transform.position = new Vector3(bahar.x + (0.3f * space), bahar.y, bahar.z);
        card.transform.localScale = new Vector3(1, 1, 1);
        

    }
    /// <summary>
    /// Hides the holder until destroyCard shows it with the dealt card's sprite, and records the
    /// card in HisLast3Card.
    /// </summary>
    public void LastCard1(int card)
    {
        RemainingCard1.SetActive(false);
      
        DistributeLast3Card(RemainingCard1,card,RemainCoin1);


        JSONClass jo = new JSONClass();
        jo.Add("card", (card) + "");
        HisLast3Card.Add(jo);

    }

     public void LastCard2(int card)
    {
        RemainingCard2.SetActive(false);


        JSONClass jo = new JSONClass();
        jo.Add("card", (card) + "");
        HisLast3Card.Add(jo);

        DistributeLast3Card(RemainingCard2, card, RemainCoin2);

    }

    public void LastCard3(int card)
    {


        JSONClass jo = new JSONClass();
        jo.Add("card", (card) + "");
        HisLast3Card.Add(jo);

        RemainingCard3.SetActive(false);
        DistributeLast3Card(RemainingCard3, card, RemainCoin3); 

        // The round's record is written only when the third final card is dealt.
        storeHistory();
    }

    /// <summary>
    /// Stores totalCoinWon under BAHAR_COIN and totalCoinLost under ANDAR_COIN and zeroes both for
    /// the next round. It then empties the file and writes the whole HistoryList as one line, so
    /// the file always holds a single JSON array.
    /// </summary>
    public void storeHistory(){

        JSONClass jo = new JSONClass();
        jo.Add("BAHAR_COIN", (GameController.totalCoinWon) + "");
        jo.Add("ANDAR_COIN", (GameController.totalCoinLost) + "");
        HisCoin.Add(jo);


        GameController.totalCoinLost = 0;
        GameController.totalCoinWon = 0;


        // FileMode.Truncate needs an existing file; readhistry creates it at Start.
        using (FileStream fs = new FileStream(Filepath, FileMode.Truncate))
        {
            using (StreamWriter writer = new StreamWriter(fs))
            {
                writer.Write("");
            }
        }
        
        

            StreamWriter sw = new StreamWriter(Filepath, true);
                Debug.Log("==> " + HisAndarCard.ToString());
                Debug.Log("==> " + HisBaharCard.ToString());
                Debug.Log("==> " + HisLast3Card.ToString());
            
            

                JSONClass mainJo = new JSONClass();
                 mainJo.Add("ANDAR", HisAndarCard);
                mainJo.Add("BAHAR", HisBaharCard);
                mainJo.Add("LAST", HisLast3Card);
                mainJo.Add("COIN", HisCoin);

                HistoryList.Add(mainJo);

                Debug.Log(HistoryList.ToString());
                

                
            sw.WriteLine(HistoryList.ToString());
            sw.Close();
            
            // The old arrays are now referenced from inside HistoryList, so new ones are made
            // instead of clearing them, which would erase the stored round.
            HisAndarCard = new JSONArray();
            HisLast3Card = new JSONArray();
            HisBaharCard = new JSONArray();
            HisCoin= new JSONArray();

        

        }
    /// <summary>
    /// Creates the file with "[]" when absent, then parses its whole text and returns the parsed
    /// node, which Start keeps as HistoryList.
    /// </summary>
    public JSONNode readhistry()
    {
        if (!File.Exists(Filepath))
        {
            File.WriteAllText(Filepath, "[]");
        }
         StreamReader r = new StreamReader(Filepath);
         string myfile = r.ReadToEnd();

        JSONNode JOBJECT = JSON.Parse(myfile);
        JSONArray finalList = new JSONArray();
        for (int i = 0; i < JOBJECT.Count; i++)
        {
            finalList.Add(JOBJECT[i]);
        }

        r.Close();

        return (JOBJECT);
    }

	/// <summary>
	/// Delays the loss sound by one second.
	/// </summary>
	IEnumerator playLoserSound(){
		yield return new WaitForSeconds(1f);
		GameController.playLossSound();
	}

	 /// <summary>
	 /// Tweens the card to slot count over one second, then treats every bet on the card's rank as
	 /// lost. Example: a bet of 50 on rank 3 and card 29 (3 + 26) adds 50 to totalCoinLost. On a
	 /// private table a stored balance of 500 becomes 450, which is saved and posted.
	 /// </summary>
	 public void SendAndarCard(GameObject card, int cardNumber, int count)
     {

        iTween.MoveTo(card, new Vector3(andar.x + (0.3f * count), andar.y, andar.z), 1);
        
        foreach (BetCard b in GameController.myCardList)
        {
            if (cardNumber == (b.card) || cardNumber == (b.card + 13) || cardNumber == (b.card + 26) || cardNumber == (b.card + 39))
            {
           
                GameObject rankCard = GameObject.Find("" + (b.card));


                string TableType = PlayerPrefs.GetString("TableType");

				StartCoroutine(playLoserSound());
                GameController.totalCoinLost += b.coin; 
                LoserAnimation(b.coin);

                if (TableType.Equals("private")) {
                    // The balance is kept in PlayerPrefs as a string, so it is parsed before the
                    // arithmetic.
                    int coinForDatabase = int.Parse(PlayerPrefs.GetString("coin"));

                    int coinToSave = coinForDatabase - b.coin;
                    print("coin is "+coinToSave);

                    sendCoin(coinToSave);
					PlayerPrefs.SetString("coin","" + coinToSave);
                }

                if (rankCard)
                {
                    gameloss_animation(rankCard);
                    // Clears the rank card's stake display and destroys its children whose names
                    // contain "coin", which are the chip objects CardScript.Click adds.
                    rankCard.GetComponent<CardScript>().CoinValue = 0;
                    rankCard.GetComponent<CardScript>().Coin.text = "";
                    rankCard.GetComponent<CardScript>().coinBackground.SetActive(false);
                    foreach (Transform childObject in rankCard.transform)
                    {
                        if (childObject.gameObject.name.Contains("coin"))
                        {
                            Destroy(childObject.gameObject);
                        }
                    }
                    copyList.Add(b);

                }

            }

        }
        foreach (BetCard b in copyList)
        {
            GameController.myCardList.Remove(b);
        }


    }
    void gameloss_animation(GameObject card)
    {
        
    }
    /// <summary>
    /// Tweens the card to slot count and pays every bet on the card's rank. Example: a bet of 50
    /// sets userBetCoin to 100, which is added to totalCoinWon and shown by winneranimation; on a
    /// private table a stored 500 becomes 550.
    /// </summary>
    public void SendbaharCard(GameObject card, int cardNumber, int count)
    {

		iTween.MoveTo (card, new Vector3 (bahar.x + (0.3f * count), bahar.y, bahar.z), 1);

        foreach (BetCard b in GameController.myCardList)
        {
            if (cardNumber == (b.card) || cardNumber == (b.card + 13) || cardNumber == (b.card + 26) || cardNumber == (b.card + 39))
            {

                // addCoin reads this field when its delay ends, so it credits whatever value is
                // current at that moment.
                userBetCoin = (b.coin) * 2;

                GameController.totalCoinWon += userBetCoin;
                
                GameController.playWinnerSound();
                winneranimation(userBetCoin);



                string TableType = PlayerPrefs.GetString("TableType");
                if (TableType.Equals("private")) {
                    int coinForDatabase = int.Parse(PlayerPrefs.GetString("coin"));

                    int coinToSave = coinForDatabase + b.coin;
                    print("coin is "+coinToSave);
					PlayerPrefs.SetString("coin","" + coinToSave);
                    sendCoin(coinToSave);
                }

                GameObject rankCard = GameObject.Find("" + (b.card));

                if (rankCard)
                {
                    rankCard.GetComponent<CardScript>().CoinValue = 0;
                    rankCard.GetComponent<CardScript>().Coin.text = "";
                    rankCard.GetComponent<CardScript>().coinBackground.SetActive(false);
                    foreach (Transform childObject in rankCard.transform)
                    {
                        if (childObject.gameObject.name.Contains("coin"))
                        {
                            Destroy(childObject.gameObject);
                        }
                    }
                    copyList.Add(b);

                }

            }

        }
        foreach (BetCard b in copyList)
        {
            GameController.myCardList.Remove(b);
        }

    }


    /// <summary>
    /// The 1.5 s wait matches the tween in DistributeLast3Card. The holder then takes the moving
    /// copy's sprite and the copy is destroyed. Every bet still in myCardList is returned to
    /// totalAvailCoin and removed. ToArray allows the removal inside the loop, and the coin label
    /// ends up showing the last bet's value.
    /// </summary>
    private IEnumerator destroyCard(GameObject card, GameObject holder, GameObject coin)
    {



        yield return new WaitForSeconds(1.5f);
        holder.SetActive(true);
        holder.GetComponent<Image>().sprite = card.GetComponent<Image>().sprite;
        if (card)
        {
            Destroy(card);
        }
        foreach (BetCard b in GameController.myCardList.ToArray())
        {
            GameController.totalAvailCoin += b.coin;
            coin.GetComponent<Text>().text = "" + (b.coin);
            print("coin is "+b.coin);
             GameController.myCardList.Remove(b);

        }

    }
	
	/// <summary>
	/// Creates a copy parented to this object, not to a strip, and tweens it onto the holder;
	/// clearSecne later finds such copies by their clone name.
	/// </summary>
	public void DistributeLast3Card(GameObject holder, int cardNumber, GameObject coin)
    {
        GameObject card = Instantiate(cardPack);
        card.GetComponent<Image>().sprite = Resources.Load<Sprite>("cards/" + (cardNumber));
        card.transform.parent = gameObject.transform;
        card.transform.position = cardPack.transform.position;
        card.transform.localScale = new Vector3(1, 1, 1);

        iTween.MoveTo(card, holder.transform.position, 1.5f);
        StartCoroutine(destroyCard(card, holder, coin));

	}

    public void HeighLightCard(){

        print("card will be heighlighted "+cardPack.transform.name);

    }
    /// <summary>
    /// Shows the amount at its start point and scales it up while the particles play. After 1 s
    /// StopAnimation flies it to totalAvailCoin and shrinks it, and 1 s later addCoin credits the
    /// amount.
    /// </summary>
    void winneranimation(int userBetCoin){

        CoinAnimation.SetActive(true);
        CoinAnimation.GetComponent<Text>().text = "" + userBetCoin;
        // Reset because the previous animation left the text at its target.
        CoinAnimation.transform.position = ActualPositionAnimationText;

        iTween.ScaleTo(CoinAnimation, iTween.Hash("scale", new Vector3(1, 1, 1), "speed", 8f, "easetype", "linear"));
        CAnimation.Clear();
        CAnimation.Play();

        StartCoroutine(StopAnimation());
    }

   IEnumerator StopAnimation()

    {
        yield return new WaitForSeconds(1);
       Vector3 location =  GameObject.Find("totalAvailCoin").transform.position;
       

       
        
        iTween.MoveTo(CoinAnimation, location,4);
        iTween.ScaleTo(CoinAnimation, iTween.Hash("scale", new Vector3(0, 0, 0), "speed", 0.7f, "easetype", "linear"));
        StartCoroutine(addCoin());

    }

    IEnumerator addCoin() {
        yield return new WaitForSeconds(1);
        GameController.totalAvailCoin += userBetCoin;
        CAnimation.Clear();
        CAnimation.Stop();
    }
    /// <summary>
    /// Same sequence as winneranimation, aimed at the "stopLoserAnimation" object, and no balance
    /// changes when it ends.
    /// </summary>
    void LoserAnimation(int userBetCoin)
    {

        CoinAnimation.SetActive(true);
        CoinAnimation.GetComponent<Text>().text = "" + userBetCoin;
        CoinAnimation.transform.position = ActualPositionAnimationText;

        iTween.ScaleTo(CoinAnimation, iTween.Hash("scale", new Vector3(1, 1, 1), "speed", 8f, "easetype", "linear"));

        StartCoroutine(StopLoserAnimation());
    }

    IEnumerator StopLoserAnimation()

    {
        yield return new WaitForSeconds(1);
        Vector3 location = GameObject.Find("stopLoserAnimation").transform.position;




        iTween.MoveTo(CoinAnimation, location, 3);
        iTween.ScaleTo(CoinAnimation, iTween.Hash("scale", new Vector3(0, 0, 0), "speed", 0.7f, "easetype", "linear"));
        StartCoroutine(addLoassCoin());

    }

    IEnumerator addLoassCoin()
    {
        yield return new WaitForSeconds(1);

    }


    /// <summary>
    /// The player id is read from PlayerPrefs and parsed as an int; the post runs as a coroutine,
    /// so this returns at once.
    /// </summary>
    public void sendCoin(int coinBalance){


        // Create a form object for sending the coin balance to the server
        int userId = int.Parse(PlayerPrefs.GetString("id"));
        WWWForm form = new WWWForm();
        // The id of the player
        form.AddField("id", (userId));
        // The coin balance
        form.AddField("coin", coinBalance);

        // Create a download object
        WWW download = new WWW(GameController.saveCoin_url,form);

        StartCoroutine(ServerRequest(download));
    }
	/// <summary>
	/// Only responses without a transport error are parsed. A result of "1" means saved; any other
	/// result shows the server's message as a toast.
	/// </summary>
	IEnumerator ServerRequest(WWW www) {
        yield return www;
        
        if (www.error == null)
        {
			string response = www.text;

			print ("response " + response);

			JSONNode main = JSONNode.Parse (response);

			if (main != null) {
				string result = main ["result"];
				string msg = main ["message"];
				JSONNode data = main ["data"];
                
				print ("result is " + result + "msg " + msg + " server data" + (string)data);

				if (result.Equals ("1")) {
                    print("coin saved");
				} else {
                    GameController.showToast(main["message"]);
				}


			}
			
		}
    }

    public void RestartGame(){
        print("working RestartGame ");

        // Invoke calls clearSecne by its name string after 4 seconds, so renaming that method
        // stops the call without a compile error.
        Invoke("clearSecne", 4);

    }
    /// <summary>
    /// Empties the counters, hides the holders, destroys final-card copies and all strip children,
    /// and resets every Card-tagged object. Clearing DistributedCardArray and checkedCard lets
    /// CardStatus start the next round from zero.
    /// </summary>
    public void clearSecne() {
        GameObject BaharTextHolder = GameObject.Find("baharCardCounter");
        BaharTextHolder.GetComponent<Text>().text = "";

        GameObject AndarTextHolder = GameObject.Find("andarCardCounter");
        AndarTextHolder.GetComponent<Text>().text = "";

        RemainingCard1.SetActive(false);
        RemainingCard2.SetActive(false);
        RemainingCard3.SetActive(false);
        GameObject BottomPanelGameObject = GameObject.Find("BottomPanel");
        foreach (Transform childObject in BottomPanelGameObject.transform)
        {

            // Unity names an Instantiate copy after its source plus "(Clone)", which matches the
            // copies of cardPack.
            if (childObject.gameObject.name.Contains("cardPack(Clone)"))
            {

                Destroy(childObject.gameObject);


            }
        }

        foreach (Transform i in baharStrip.transform)
        {
            Destroy(i.gameObject);
        }

        foreach (Transform i in andarStrip.transform)
        {
            Destroy(i.gameObject);
        }
        GameObject[] cards = GameObject.FindGameObjectsWithTag("Card");

        foreach (GameObject card in cards)
        {
            
            if (card)
            {
                card.GetComponent<CardScript>().reset();
            }
        }


        DistributedCardArray.Clear();
        checkedCard.Clear();
    }


}
