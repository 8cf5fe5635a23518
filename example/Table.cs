// Does Unity's part for the table scripts. It builds the table scene in code, runs the frame loop, and
// turns typed lines into the clicks a player makes and the cards the game server deals. No game rule lives here.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public static class Table
{
    /// <summary>
    /// Printed whenever Do rejects a line; bet and remove take only a card index R from 0 to 12,
    /// and every argument must be an integer.
    /// </summary>
    const string Usage = "usage: avail N | private ID COIN | chip N | bet R | refund | remove R | yes | no | andar C | bahar C"
        + " | backupandar C S | backupbahar C S | last C1 C2 C3 | restart | music";

    /// <summary>
    /// Start makes a new server only when none is set, so a host may assign its own first.
    /// </summary>
    public static SaveCoinsServer server;
    public static BottomPanel panel;
    /// <summary>
    /// One CardScript per card index 0 to 12, filled by Build and read by Do and Status.
    /// </summary>
    public static CardScript[] cards;
    /// <summary>
    /// The three RemainImg objects; Status reports each one's sprite name, or - while it is
    /// inactive.
    /// </summary>
    static GameObject[] holders;
    static Text[] remains;

    /// <summary>
    /// Reads lines until end of input. An accepted line advances simulated time by
    /// GameController.CardInterval and then prints the status. A rejected one prints the usage and
    /// leaves time still.
    /// </summary>
    static void Main(string[] args)
    {
        GameController.onWinnerSound += () => Console.WriteLine("sound: WinnerSound");
        GameController.onBackgroudSound += () => Console.WriteLine("sound: BackgroudSound");
        GameController.onLossSound += () => Console.WriteLine("sound: LossSound");
        GameController.onTimerSound += () => Console.WriteLine("sound: TimerSound");
        GameController.onBetSound += () => Console.WriteLine("sound: BetSound");
        GameController.onStopSound += () => Console.WriteLine("sound: StopSound");
        GameController.onCoinSound += () => Console.WriteLine("sound: CoinSound");
        GameController.onSelectCoinSound += () => Console.WriteLine("sound: SelectCoinSound");
        GameController.onWarningSound += () => Console.WriteLine("sound: WarningSound");
        // The first argument, if given, becomes the data folder; otherwise Application keeps its
        // default path.
        Start(args.Length > 0 ? args[0] : null);
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            if (Do(line))
            {
                // Advancing after the command lets the timers and coroutines it started run before
                // the status is read; EngineLoop runs one frame per 0.02 s, so 1 s would be 50
                // frames.
                EngineLoop.Advance(GameController.CardInterval);
                Console.WriteLine(Status());
            }
            else
            {
                Console.WriteLine(Usage);
            }
        }
    }

    // Opens the table as the lobby would: the data folder, the game server, the scene, and its first frame.
    public static void Start(string dataFolder)
    {
        if (dataFolder != null)
        {
            Application.persistentDataPath = dataFolder;
        }
        server = server ?? new SaveCoinsServer();
        // Set before the first frame, so the URL is in place before any script's Start runs in it.
        GameController.saveCoin_url = server.Url;
        Build();
        EngineLoop.Frame();
    }

    /// <summary>
    /// Names and tags here are what the lookups rely on: Do and Sprites find the andar and bahar
    /// strips by name, and CloseIconShows looks for the child tagged cancel.
    /// </summary>
    static void Build()
    {
        new GameObject("Panel");
        GameObject cardPack = Place("cardPack", 0, 3);
        cardPack.AddComponent<Image>();
        cardPack.AddComponent<AndarBaharCard>();
        new GameObject("andar");
        new GameObject("bahar");
        Place("CardAndar", -6, 1);
        Place("CardBahar", -6, -1);
        holders = new[] { 1, 2, 3 }.Select(i => Place("RemainImg" + i, 2 + i, 3)).ToArray();
        foreach (GameObject holder in holders)
        {
            holder.AddComponent<Image>();
        }
        foreach (string name in new[] { "totalAvailCoin", "stopLoserAnimation", "andarCardCounter", "baharCardCounter" })
        {
            Place(name, 6, 4).AddComponent<Text>();
        }
        panel = new GameObject("BottomPanel").AddComponent<BottomPanel>();
        remains = new[] { 1, 2, 3 }.Select(i => new GameObject("RemainCoin" + i).AddComponent<Text>()).ToArray();
        panel.RemainCoin1 = remains[0].gameObject;
        panel.RemainCoin2 = remains[1].gameObject;
        panel.RemainCoin3 = remains[2].gameObject;
        panel.CoinAnimation = new GameObject("CoinAnimation").AddComponent<Text>().gameObject;
        panel.CAnimation = new GameObject("CAnimation").AddComponent<ParticleSystem>();
        panel.MainCamera = new GameObject("MainCamera").AddComponent<Camera>();
        // Card i is named by its index and placed at x = i - 6 on row -3, so card 0 sits at -6 and
        // card 12 at 6.
        cards = new CardScript[13];
        for (int rank = 0; rank < 13; rank++)
        {
            GameObject card = Place("" + rank, rank - 6, -3);
            card.tag = "Card";
            card.AddComponent<Image>();
            card.AddComponent<Button>();
            cards[rank] = card.AddComponent<CardScript>();
            cards[rank].Coin = Child(card, "Amount", "Untagged").AddComponent<Text>();
            Child(card, "Background", "coinBackground");
            Child(card, "Close", "cancel");
            Child(card, "cross", "cross");
        }
    }

    static GameObject Place(string name, float x, float y)
    {
        GameObject obj = new GameObject(name);
        obj.transform.position = new Vector3(x, y, 0);
        return obj;
    }

    static GameObject Child(GameObject parent, string name, string tag)
    {
        GameObject child = new GameObject(name);
        child.tag = tag;
        child.transform.parent = parent.transform;
        return child;
    }

    // One typed line: false when it isn't one the table knows.
    public static bool Do(string line)
    {
        // Every word after the first must parse as an integer, or the line is rejected before any
        // command runs; an empty line leaves n empty, and its key "/0" matches no case.
        string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        int[] n = new int[Math.Max(0, words.Length - 1)];
        for (int i = 0; i < n.Length; i++)
        {
            if (!int.TryParse(words[i + 1], out n[i]))
            {
                return false;
            }
        }
        // True only for exactly one number in 0..12; bet 13 fails the guard, falls to default and
        // is rejected.
        bool rank = n.Length == 1 && n[0] >= 0 && n[0] < 13;
        // The key pairs the command with its argument count, so last 1 2 3 becomes last/3 and a
        // wrong count reaches default.
        switch (words.FirstOrDefault() + "/" + n.Length)
        {
            case "avail/1": GameController.totalAvailCoin = n[0]; break;
            case "private/2":
                // Stores the prefs as strings and registers the balance with the server, which
                // only saves coins for an id it already holds.
                PlayerPrefs.SetString("TableType", "private");
                PlayerPrefs.SetString("id", "" + n[0]);
                PlayerPrefs.SetString("coin", "" + n[1]);
                server.Balances[n[0]] = n[1];
                break;
            case "chip/1": GameController.Coin = n[0]; break;
            // A disabled button and a hidden close icon take no click.
            case "bet/1" when rank:
                if (cards[n[0]].GetComponent<Button>().enabled)
                {
                    cards[n[0]].Click();
                }
                break;
            case "remove/1" when rank:
                if (CloseIconShows(cards[n[0]]))
                {
                    cards[n[0]].RemoveCoin();
                }
                break;
            case "refund/0": GameController.showRefundCoin(); break;
            case "yes/0": GameController.ShowYesAction(); break;
            case "no/0": GameController.ShowNoAction(); break;
            // The strip's current number of children is passed as the second argument, so with two
            // cards already on the strip it passes 2.
            case "andar/1": panel.sendCardAndar(n[0], GameObject.Find("andar").transform.childCount); break;
            case "bahar/1": panel.sendCardBahar(n[0], GameObject.Find("bahar").transform.childCount); break;
            case "backupandar/2": panel.BackupCardAndar(n[0], n[1]); break;
            case "backupbahar/2": panel.BackupCardBahar(n[0], n[1]); break;
            case "last/3":
                panel.LastCard1(n[0]);
                panel.LastCard2(n[1]);
                panel.LastCard3(n[2]);
                break;
            case "restart/0": panel.RestartGame(); break;
            case "music/0": panel.PlayMusic(); break;
            default: return false;
        }
        return true;
    }

    /// <summary>
    /// texts and crossed list only the cards whose amount text is non-empty or whose Cross object
    /// is active; coin is the stored pref, empty when none is stored.
    /// </summary>
    public static string Status()
    {
        return "avail=" + GameController.totalAvailCoin + " won=" + GameController.totalCoinWon + " lost=" + GameController.totalCoinLost
            + " cancel=" + GameController.cancelBetCoin
            + " bets=" + List(GameController.myCardList.Select(b => b.card + ":" + b.coin))
            + " texts=" + List(cards.Where(c => c.Coin.text != "").Select(c => c.name + ":" + c.Coin.text))
            + " andar=" + List(Sprites("andar")) + " bahar=" + List(Sprites("bahar"))
            + " last=" + List(holders.Select(h => h.activeSelf ? h.GetComponent<Image>().sprite?.name : "-"))
            + " remain=" + List(remains.Select(t => t.text == "" ? "-" : t.text))
            + " crossed=" + List(cards.Where(c => c.Cross.activeSelf).Select(c => c.name))
            + " coin=" + PlayerPrefs.GetString("coin");
    }

    public static bool CloseIconShows(CardScript card)
    {
        // Only direct children are checked, and by activeSelf, so a hidden card still counts if
        // its cancel child is itself active.
        return card.transform.Cast<Transform>().Any(t => t.tag == "cancel" && t.gameObject.activeSelf);
    }

    // The sprite names of the cards on a strip, in order.
    public static IEnumerable<string> Sprites(string strip)
    {
        return GameObject.Find(strip).transform.Cast<Transform>().Select(t => t.GetComponent<Image>().sprite?.name);
    }

    /// <summary>
    /// string.Join of nothing is the empty string, so no items give -, while items a and b give
    /// a,b.
    /// </summary>
    static string List(IEnumerable<string> items)
    {
        string list = string.Join(",", items);
        return list == "" ? "-" : list;
    }
}
