using UnityEngine;

/// <summary>
/// The "shares" object of the menu. The menu's share button reaches myshare by SendMessage, and it
/// shares the text below as a mail.
/// </summary>
[System.Serializable]
public class Share : MonoBehaviour
{
    public string shareText = "Try this game, and more apps like it: https://play.google.com/store/apps/developer?id=IXRODOR";

    public void  myshare ()
    {
        Application.OpenURL("mailto:?subject=" + System.Uri.EscapeDataString("A game for you") + "&body=" + System.Uri.EscapeDataString(shareText));
    }// End of myshare

}// End of Class
