/*
 * A component that stores a card number; setCardNumber only assigns it.
 */
using UnityEngine;

public class AndarBaharCard : MonoBehaviour
{
    public int cardNumber;

    public void setCardNumber(int number)
    {
        cardNumber = number;
    }
}
