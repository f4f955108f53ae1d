using System;

namespace Shromazdeni.Control
{
    /// <summary>
    /// Vote values stored in Hlasovani.pro.
    /// </summary>
    public enum SunVoteItems
    {
        PROTI = 0,
        PRO = 1,
        ZDRZEL = 2
    }

    /// <summary>
    /// Keys accepted by SunVote.Choices.Options: bit n allows key 'A' + n; ALL allows keys A to E.
    /// </summary>
    [Flags]
    public enum SunVoteItemsMask
    {
        ALL = 31
    }

    /// <summary>
    /// Receives the keypad sign-in: the prompt text and the id of the keypad that signed in.
    /// </summary>
    public interface SignInSunvoteInterface
    {
        void UpdateConnectVoteButton(string text);
        void SetConnectVoteButtonId(int keyId);
    }
}
