/*
 * Tests drive the table with typed commands through Table.Do, moving the engine loop forward by a
 * set time after each one, and then check the wallet totals, the bet list, the chip objects on
 * each card, the drawn-card strips and the JSON round record. The tests share static state in
 * GameController, EngineLoop and PlayerPrefs, so parallel runs are turned off and the constructor
 * resets that state before opening the table.
 */
using System;
using System.IO;
using System.Linq;
using System.Text.Json;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test opens the example's table on an empty scene and plays typed lines through the scripts.
public class TableTests
{
    /// <summary>
    /// xUnit builds a new instance for each test, so each test writes its record into its own
    /// temporary folder.
    /// </summary>
    readonly string folder = Directory.CreateTempSubdirectory().FullName;

    /// <summary>
    /// The static fields keep their values from earlier tests, so they are zeroed before
    /// Table.Start reads them.
    /// </summary>
    public TableTests()
    {
        EngineLoop.Clear();
        GameController.myCardList.Clear();
        GameController.Coin = GameController.totalAvailCoin = GameController.totalCoinWon = GameController.totalCoinLost = GameController.cancelBetCoin = 0;
        PlayerPrefs.SetString("TableType", "");
        Table.Start(folder);
    }

    /// <summary>
    /// Passing the line as the assert message names the command that was refused. Each command then
    /// gets one CardInterval of game time to finish its effects before the next one runs.
    /// </summary>
    static void Play(params string[] lines)
    {
        foreach (string line in lines)
        {
            Assert.True(Table.Do(line), line);
            EngineLoop.Advance(GameController.CardInterval);
        }
    }

    static int Coins(int rank)
    {
        // Counts the card's children named "coin_…", one for each chip placed on that rank.
        return Table.cards[rank].transform.Cast<Transform>().Count(t => t.name.StartsWith("coin_"));
    }

    static string Bets()
    {
        // Writes the bet list as "rank:coin" pairs in list order, for example "5:200" or
        // "7:100,5:100".
        return string.Join(",", GameController.myCardList.Select(b => b.card + ":" + b.coin));
    }

    static string Strip(string name)
    {
        return string.Join(",", Table.Sprites(name));
    }

    JsonElement Record()
    {
        return JsonDocument.Parse(File.ReadAllText(Path.Combine(folder, "record.txt"))).RootElement;
    }

    [Fact]
    public void OpeningMakesAnEmptyRecordAndReadsBackAnEarlierOne()
    {
        // A new table starts an empty JSON array as its record.
        Assert.Equal("[]", File.ReadAllText(Path.Combine(folder, "record.txt")));

        // The table is reopened on a seeded record, so the round saved by "last" must come after
        // the existing one at index 0.
        File.WriteAllText(Path.Combine(folder, "record.txt"), "[{\"ANDAR\":[{\"card\":\"9\"}]}]");
        EngineLoop.Clear();
        Table.Start(folder);
        Play("last 1 2 3");
        Assert.Equal(2, Record().GetArrayLength());
        Assert.Equal("9", Record()[0].GetProperty("ANDAR")[0].GetProperty("card").GetString());
    }

    [Fact]
    public void BetTakesTheChipFromTheWalletUnlessItIsZeroOrTooLarge()
    {
        // Two 100 bets on rank 5 take 1000 down to 800. They merge into one entry of 200, shown
        // with two chips.
        Play("avail 1000", "chip 100", "bet 5", "bet 5");
        Assert.Equal(800, GameController.totalAvailCoin);
        Assert.Equal("200", Table.cards[5].Coin.text);
        Assert.Equal(2, Coins(5));
        Assert.Equal("5:200", Bets());

        // A zero chip and a 5000 chip, which is more than the 800 left, are both refused and leave
        // everything unchanged.
        Play("chip 0", "bet 6", "chip 5000", "bet 6");
        Assert.Equal(800, GameController.totalAvailCoin);
        Assert.Equal("", Table.cards[6].Coin.text);
        Assert.Equal("5:200", Bets());
    }

    [Fact]
    public void CancelBetDropsItOnYesAndKeepsItOnNo()
    {
        // The refund mode shows the close icon only on cards that hold a bet.
        Play("avail 1000", "chip 100", "bet 5", "bet 7", "refund");
        Assert.Equal(new[] { "5", "7" }, Table.cards.Where(Table.CloseIconShows).Select(c => c.name));

        // Confirming the removal drops the bet and its chip and adds 100 to cancelBetCoin.
        Play("remove 5", "yes");
        Assert.Equal("7:100", Bets());
        Assert.Equal(0, Coins(5));
        Assert.Equal(100, GameController.cancelBetCoin);

        // Declining keeps the bet, its label and its chip, and cancelBetCoin stays at 100.
        Play("refund", "remove 7", "no");
        Assert.Equal("7:100", Bets());
        Assert.Equal("100", Table.cards[7].Coin.text);
        Assert.Equal(1, Coins(7));
        Assert.Equal(100, GameController.cancelBetCoin);

        // A new bet after a removal is added after the remaining entry.
        Play("bet 5");
        Assert.Equal("7:100,5:100", Bets());
    }

    [Fact]
    public void AndarCardLosesTheBetOnItsRank()
    {
        // Card 18 on andar settles the bet on rank 5 as a 100 loss. The bet on 7 is left open and
        // the wallet stays at 800.
        Play("avail 1000", "chip 100", "bet 5", "bet 7", "andar 18");
        Assert.Equal(100, GameController.totalCoinLost);
        Assert.Equal("7:100", Bets());
        Assert.Equal("", Table.cards[5].Coin.text);
        Assert.Equal(0, Coins(5));
        Assert.Equal(800, GameController.totalAvailCoin);
        Assert.Equal("18", Strip("andar"));
    }

    [Fact]
    public void BaharCardPaysTwiceTheBetAfterTheAnimation()
    {
        // Table.Do is called directly so that time can be moved forward in steps. After 1 second
        // the wallet is still 900, and by 3 seconds the 100 bet has paid 200, giving 1100.
        Play("avail 1000", "chip 100", "bet 7");
        Table.Do("bahar 20");
        EngineLoop.Advance(1);
        Assert.Equal(900, GameController.totalAvailCoin);
        EngineLoop.Advance(2);
        Assert.Equal(1100, GameController.totalAvailCoin);
        Assert.Equal(200, GameController.totalCoinWon);
        Assert.Equal("", Bets());
        Assert.Equal("20", Strip("bahar"));
    }

    [Fact]
    public void FourthCardOfARankCrossesItsCardAndRefusesBets()
    {
        // Three cards of rank 6 leave it open. The fourth crosses and disables it, so the later
        // bet on 6 is refused.
        Play("avail 1000", "chip 100", "andar 6", "bahar 19", "andar 32");
        Assert.False(Table.cards[6].Cross.activeSelf);
        Play("bahar 45", "bet 6");
        Assert.True(Table.cards[6].Cross.activeSelf);
        Assert.False(Table.cards[6].Enable);
        Assert.Equal(1000, GameController.totalAvailCoin);
        Assert.Equal("", Bets());
    }

    [Fact]
    public void BackupCardsLandInTheirSlotsWithNoSettlement()
    {
        // Backup cards go into numbered slots. Slot 0 sits at the CardAndar x position and slot 2
        // sits 0.6 to the right of CardBahar. No bet is settled.
        Play("avail 1000", "chip 100", "bet 5", "backupandar 18 0", "backupbahar 31 2");
        Assert.Equal("18", Strip("andar"));
        Assert.Equal("31", Strip("bahar"));
        Assert.Equal(GameObject.Find("CardAndar").transform.position.x, GameObject.Find("andar").transform.GetChild(0).position.x);
        Assert.Equal(GameObject.Find("CardBahar").transform.position.x + 0.6f, GameObject.Find("bahar").transform.GetChild(0).position.x, 3);
        Assert.Equal("5:100", Bets());
        Assert.Equal(0, GameController.totalCoinLost + GameController.totalCoinWon);
    }

    [Fact]
    public void LastThreeCardsShowAndGiveBackTheBetsAndTheRoundIsRecorded()
    {
        // The last three cards fill RemainImg1 to RemainImg3. The open bet of 100 on rank 5 is
        // returned in full, so the wallet is back at 1000.
        Play("avail 1000", "chip 100", "bet 5", "andar 1", "bahar 15", "last 2 3 4");
        Assert.Equal(new[] { "2", "3", "4" }, Enumerable.Range(1, 3).Select(i => GameObject.Find("RemainImg" + i).GetComponent<Image>().sprite.name));
        Assert.Equal(1000, GameController.totalAvailCoin);
        Assert.Equal("100", Table.panel.RemainCoin1.GetComponent<Text>().text);
        Assert.Equal("", Bets());

        JsonElement round = Record()[0];
        Assert.Equal("1", round.GetProperty("ANDAR")[0].GetProperty("card").GetString());
        Assert.Equal("15", round.GetProperty("BAHAR")[0].GetProperty("card").GetString());
        Assert.Equal(new[] { "2", "3", "4" }, round.GetProperty("LAST").EnumerateArray().Select(c => c.GetProperty("card").GetString()));
        Assert.Equal("0", round.GetProperty("COIN")[0].GetProperty("BAHAR_COIN").GetString());
    }

    [Fact]
    public void PrivateTableSavesEachBalanceOnTheServer()
    {
        // On a private table for player 7, each change to the balance is saved to PlayerPrefs
        // "coin" and to the server balance for 7.
        Play("private 7 1000", "avail 1000", "chip 100", "bet 5", "bet 7", "andar 18");
        Assert.Equal("900", PlayerPrefs.GetString("coin"));
        Assert.Equal(900, Table.server.Balances[7]);
        Play("bahar 20");
        Assert.Equal("1000", PlayerPrefs.GetString("coin"));
        Assert.Equal(GameController.totalAvailCoin, Table.server.Balances[7]);

        // Console output is captured to read the message about an unknown player. It is restored
        // in finally so that later tests write to the real console.
        TextWriter console = Console.Out;
        StringWriter output = new StringWriter();
        Console.SetOut(output);
        try
        {
            PlayerPrefs.SetString("id", "8");
            Play("bet 8", "andar 8");
        }
        finally
        {
            Console.SetOut(console);
        }
        Assert.Contains("player 8 not found", output.ToString());
        Assert.False(Table.server.Balances.ContainsKey(8));
    }

    [Fact]
    public void RestartClearsTheTableAfterFourSeconds()
    {
        // The table holds its cards for just under 4 seconds after "restart" and clears them just
        // after. Crossing rank 6 again afterwards shows that the per-rank card counts were reset.
        Play("avail 1000", "chip 100", "bet 5", "andar 6", "bahar 19", "andar 32", "bahar 45", "last 1 2 3");
        Table.Do("restart");
        EngineLoop.Advance(3.9f);
        Assert.Equal("6,32", Strip("andar"));
        EngineLoop.Advance(0.2f);
        Assert.Equal("", Strip("andar"));
        Assert.Equal("", Strip("bahar"));
        Assert.All(Table.cards, c => Assert.Equal(("", 0, false, true), (c.Coin.text, Coins(int.Parse(c.name)), c.Cross.activeSelf, c.Enable)));
        Assert.Null(GameObject.Find("RemainImg1"));

        Play("andar 6", "bahar 19", "andar 32", "bahar 45");
        Assert.True(Table.cards[6].Cross.activeSelf);
    }

    [Fact]
    public void MusicReachesTheBackgroundSound()
    {
        // The listener is removed before the assert, so the static event does not keep it for
        // other tests.
        int heard = 0;
        GameController.BackgroudSound listener = () => heard++;
        GameController.onBackgroudSound += listener;
        Table.Do("music");
        GameController.onBackgroudSound -= listener;
        Assert.Equal(1, heard);
    }
}
