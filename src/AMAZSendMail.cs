using UnityEngine;

/// <summary>
/// Mails through the game server.
/// </summary>
public static class AMAZSendMail
{
    /// <summary>
    /// Asks the server to mail the login PIN to eMail. The request starts at once and its answer
    /// is not awaited; the player types the PIN from the mail.
    /// </summary>
    public static void SendMailVerificationPIN(string pin, string eMail)
    {
        WWWForm form = new WWWForm();
        form.AddField("to", eMail);
        form.AddField("subject", "Tennessee Hold'Em verification PIN");
        form.AddField("body", "Your verification PIN is : " + pin);
        form.AddField("from", "noreply@game-server.example");
        new WWW("https://game-server.example/scripts/send_mail.php", form);
    }
}
