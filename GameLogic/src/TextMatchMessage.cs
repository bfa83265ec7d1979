/*
 * Shows a match message and points its text alias at match_message_ plus the id; id 4 gives
 * match_message_4.
 */
using Selravex.UI;
using UnityEngine;
using UnityEngine.UI;

public class TextMatchMessage : MatchMessage
{
    [SerializeField]
    private SelravexUIText _text = null;

    public override void Show(int messageId)
    {
        base.Show(messageId);
        _text.Alias = string.Format("match_message_{0}", messageId);
    }
}
