/*
 * A static hub that lets game scripts share state and signal each other without holding
 * references. It keeps counters, the user's details, timings and bet amounts in static fields that
 * every caller reads and writes. It declares static events, each paired with a method that calls
 * that event's handlers only if at least one is attached. showToast shows a short message on
 * Android and logs it on other platforms, and CheakInternetConnectivity uses it to report a
 * missing connection.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class GameController
{
    /// <summary>
    /// Each event is static, so a handler added with += stays attached for the life of the app
    /// until it is removed with -=.
    /// </summary>
    public static event WinnerSound onWinnerSound;

    public static event RecivedMassage onRecivedMassage;

    public static event BackgroudSound onBackgroudSound;

    public static event ShowSelectedCard onShowSelectedCard;

    public static event RemoveSelectedCard onRemoveSelectedCard;

    public static event LossSound onLossSound;

    public static event TimerSound onTimerSound;

    public static event BetSound onBetSound;

    public static event StopSound onStopSound;

    public static event RefundCoin onRefundCoin;

    public static event RefundCardCoin onRefundCardCoin;

    public static event RefundCardCoin1 onRefundCardCoin1;

    public static event ShowPopup onShowPopup;

    public static event yesAction onYesAction;

    public static event NoAction onNoAction;

    public static event CoinSound onCoinSound;

    public static event SelectCoinSound onSelectCoinSound;

    public static event WarningSound onWarningSound;

    /// <summary>
    /// On Android this gets the current activity from UnityPlayer's static field and takes its
    /// application context. It then calls Toast.makeText with LENGTH_SHORT and shows the result.
    /// Other platforms only write the text to the Unity log.
    /// </summary>
    public static void showToast(string text)
    {
        if (Application.platform == RuntimePlatform.Android)
        {
            AndroidJavaClass playerClass = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
            AndroidJavaObject playerActivity = playerClass.GetStatic<AndroidJavaObject>("currentActivity");

            AndroidJavaClass toast = new AndroidJavaClass("android.widget.Toast");
            // The text is wrapped as a java.lang.String so that makeText gets a Java CharSequence
            // rather than a managed string.
            AndroidJavaObject javaString = new AndroidJavaObject("java.lang.String", text);
            AndroidJavaObject context = playerActivity.Call<AndroidJavaObject>("getApplicationContext");

            AndroidJavaObject result = toast.CallStatic<AndroidJavaObject>("makeText", context, javaString, toast.GetStatic<int>("LENGTH_SHORT"));
            result.Call("show");
        }
        else
        {
            Debug.Log(text);
        }
    }

    public static int cancelBetCoin;


    /// <summary>
    /// A single list shared by every caller; all code that adds or clears entries works on this
    /// same instance.
    /// </summary>
    public static List<BetCard> myCardList = new List<BetCard>();
  
    public static int Coin = 0;
    public static float timer = 30f;

    public static int totalAvailCoin = 0;
    public static string userName = "Sample Player";
    public static string password = "0123456789";
    public static int totalCoinWon = 0;
    public static int totalCoinLost = 0;  

    public static bool isSoundOn = true;

    /// <summary>
    /// internetReachability only says whether a carrier or local network route exists, not whether
    /// a server answers. On false the method also shows a toast before it returns.
    /// </summary>
    public static bool CheakInternetConnectivity()
    {
        if (Application.internetReachability != NetworkReachability.NotReachable)
            return true;
        showToast("no internet connection found");
        return false;
    }

    /// <summary>
    /// These endpoints are static fields rather than constants, so any code can reassign them at
    /// runtime.
    /// </summary>
    public static string register_url = "http://games.example/andarbahar/registration.php";

    public static string login_url = "http://games.example/andarbahar/login.php";

    public static string saveCoin_url = "http://games.example/andarbahar/save_coins.php";

    public static string history_url = "http://games.example/andarbahar/card_history.php";  


    /// <summary>
    /// The null check is needed because calling an event with no handlers throws
    /// NullReferenceException. The other raise methods below follow the same pattern, so raising
    /// with no listeners does nothing.
    /// </summary>
    public static void playWinnerSound()
    {
        if(onWinnerSound != null)
        {
            onWinnerSound();
        }
    }

    /// <summary>
    /// sender and msg are passed through unchanged to every handler, in the order they were added.
    /// </summary>
    public static void chatRecived(string sender,string msg)
    {
        if(onRecivedMassage != null)
        {
            onRecivedMassage(sender,msg);
        }
    }
    public static void playBackgroundSound()
    {
        if (onBackgroudSound != null)
        {
            onBackgroudSound();
        }
    }

    /// <summary>
    /// The card value is forwarded as is; no range check is made here.
    /// </summary>
    public static void showCards(int card)
    {
        if(onShowSelectedCard!= null)
        {
            onShowSelectedCard(card);
        }
    }

    public static void removeSelectionCards()
    {
        if(onRemoveSelectedCard != null)
        {
            onRemoveSelectedCard();
        }
    }

    public static void playLossSound()
    {
        if(onLossSound != null)
        {
            onLossSound();
        }
    }

    public static void playTimerSound()
    {
        if(onTimerSound != null)
        {
            onTimerSound();
        }
    }

    public static void playBetSound()
    {
        if(onBetSound!= null)
        {
            onBetSound();
        }
    }

    public static void stopPlayingSound()
    {
        if(onStopSound != null)
        {
            onStopSound();
        }
    }

    public static void refundedCoin()
    {
        if(onRefundCoin != null)
        {
            onRefundCoin();
        }
        
    }

    /// <summary>
    /// This raises only onRefundCardCoin, and showRefundCoin1 raises only onRefundCardCoin1, so
    /// handlers of one event are not called by the other method.
    /// </summary>
    public static void showRefundCoin()
    {
        if(onRefundCardCoin != null)
        {
            onRefundCardCoin();
        }
    }
    public static void showRefundCoin1()
    {
        if (onRefundCardCoin1 != null)
        {
            onRefundCardCoin1();
        }
    }

    /// <summary>
    /// Both arguments go to the popup handlers as strings; any parsing or formatting is left to the
    /// handlers.
    /// </summary>
    public static void ShowPopupAlert(string card,string coin)
    {
        if(onShowPopup != null)
        {
            onShowPopup(card, coin);
        }
    }

    
    public static void ShowYesAction()
    {
        if (onYesAction != null)
        {
            onYesAction();
        }
    }

    
    public static void ShowNoAction()
    {
        if (onNoAction != null)
        {
            onNoAction();
        }
    }

    public static void PlayCoinSound()
    {
        if (onCoinSound != null)
        {
            onCoinSound();
        }
    }
    public static void PlaySelectCoinSound()
    {
        if (onSelectCoinSound != null)
        {
            onSelectCoinSound();
        }
    }

    public static void PlayWarningSound()
    {
        if (onWarningSound != null)
        {
            onWarningSound();
        }
    }


    /// <summary>
    /// These are plain mutable ints. Nothing here enforces a unit or any relation among the three
    /// values.
    /// </summary>
    public static int BettingTime = 50;
    public static int WaitForCard = 10;
    public static int CardInterval = 5;



    /// <summary>
    /// Each field holds the amount its name shows. They are not readonly, so other code can change
    /// them at runtime.
    /// </summary>
    public static int bet10 = 10;
    public static int bet50 = 50;
    public static int bet100 = 100;
    public static int bet200 = 200;
    public static int bet500 = 500;
    public static int bet1000 = 1000;




    #region delegates

    /// <summary>
    /// These declare the handler signatures for the events above. Only RecivedMassage,
    /// ShowSelectedCard and ShowPopup carry arguments; the rest take none.
    /// </summary>
    public delegate void WinnerSound();

    public delegate void RecivedMassage(string sender, string msg);

    public delegate void ShowSelectedCard(int card);

    public delegate void BackgroudSound();

    public delegate void RemoveSelectedCard();

    public delegate void LossSound();

    public delegate void TimerSound();

    public delegate void BetSound();

    public delegate void StopSound();

    public delegate void RefundCoin();

    public delegate void RefundCardCoin();

    public delegate void RefundCardCoin1();

    public delegate void ShowPopup(string card, string coin);

    public delegate void yesAction();

    public delegate void NoAction();

    public delegate void CoinSound();

    public delegate void SelectCoinSound();

    public delegate void WarningSound();

    #endregion

}
