using UnityEngine;

/// <summary>
/// Takes the player's entry on the code locks. Each code button of lock N calls PushButton with
/// "N:S", the lock number and its symbol. MoveManager's AButton_Pass_OpenN opens lock N once
/// buttonNo (or, for lock 9, buttonNo2) reaches the length of its code, and PushButtonBack clears
/// both counts.
/// </summary>
public class ButtonPassManager : MonoBehaviour
{
    /// <summary>
    /// How many symbols of pass[N] have been entered in order. A wrong symbol starts the count
    /// again, from itself.
    /// </summary>
    public int buttonNo;
    /// <summary>
    /// The same count against pass2[N]. It stays 0 on a lock that has no second order.
    /// </summary>
    public int buttonNo2;

    /// <summary>
    /// The code of each lock, indexed by lock number 1..16, one character a symbol. Locks 3, 9 and
    /// 16 wait for five symbols, the others for one.
    /// </summary>
    public string[] pass = { null, "1", "1", "12345", "1", "1", "1", "1", "1", "12345", "1", "1", "1", "1", "1", "1", "12345" };
    /// <summary>
    /// The second order that lock 9 accepts. No other lock has one.
    /// </summary>
    public string[] pass2 = { null, null, null, null, null, null, null, null, null, "54321", null, null, null, null, null, null, null };

    public void PushButton(string button)
    {
        string[] parts = button.Split(':');
        int lockNo = int.Parse(parts[0]);
        char symbol = parts[1][0];
        buttonNo = Count(pass[lockNo], buttonNo, symbol);
        if (pass2[lockNo] != null)
        {
            buttonNo2 = Count(pass2[lockNo], buttonNo2, symbol);
        }
        else
        {
            buttonNo2 = 0;
        }
    }

    /// <summary>
    /// The next right symbol adds one to the count; any other starts it again, at 1 where it is
    /// the code's first symbol and at 0 otherwise.
    /// </summary>
    int Count(string code, int entered, char symbol)
    {
        if (entered < code.Length && code[entered] == symbol)
        {
            return entered + 1;
        }
        return code[0] == symbol ? 1 : 0;
    }
}
