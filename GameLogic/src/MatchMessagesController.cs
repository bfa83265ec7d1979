/*
 * Shows two kinds of in-match message, a smile animation and a text message, stacked in one
 * vertical layout group. The id picks which panel is used, and each panel shows at most one
 * message at a time. A coroutine hides the panel after the active time. When that panel's fade
 * ends, the handler turns it off. If the other panel is still on screen and sits lowest, the
 * handler turns off the layout and tweens that panel up to the y position recorded in Awake.
 */
using System.Collections;
using DG.Tweening;
using UnityEngine;

public class MatchMessagesController : MonoBehaviour
{
    private const int TEXT_MESSAGE_ID_THRESHOLD = 100;
    
    [SerializeField] 
    private MatchMessage _textMessage;
    [SerializeField] 
    private MatchMessage _smileMessage;
    [SerializeField] 
    private UnityEngine.UI.VerticalLayoutGroup _verticalLayoutGroup;

    private bool _textMessageShowing;
    private bool _smileMessageShowing;
    private float _textMessageUpperPosition;
    private float _smileMessageUpperPosition;

    [SerializeField, Header("Message Active Time (sec)")]
    private float _messageActiveTime = 2.5f;
    [SerializeField, Header("Message transition to upper psition time (sec)")]
    private float _messageTransitionTime = 0.5f;

    private void Awake()
    {
        // Both panels are moved to the front of the group, so the smile panel ends up first. The y
        // read right after each move is kept as that panel's target for the later slide up.
        _textMessage.transform.SetAsFirstSibling();
        _textMessageUpperPosition = _textMessage.transform.localPosition.y;
        
        _smileMessage.transform.SetAsFirstSibling();
        _smileMessageUpperPosition = _smileMessage.transform.localPosition.y;
        
        // Both panels report their fade end to the same handler, which tells them apart by type.
        _textMessage.OnFadeAnimationEndEvent += OnAnimationEnd;
        _smileMessage.OnFadeAnimationEndEvent += OnAnimationEnd;
    }

    private void OnDestroy()
    {
        _textMessage.OnFadeAnimationEndEvent -= OnAnimationEnd;
        _smileMessage.OnFadeAnimationEndEvent -= OnAnimationEnd;
    }

    public void ShowMessage(int messageId)
    {
        // Ids below 100 go to the smile panel and the rest go to the text panel; for example, 5 is
        // a smile and 100 is text.
        if (messageId < TEXT_MESSAGE_ID_THRESHOLD)
        {
            // A request for a panel that is already showing is dropped, not queued. The flag is
            // cleared only when that panel's fade ends.
            if (!_smileMessageShowing)
            {
                _smileMessageShowing = true;
                ShowMessage(_smileMessage, messageId);
            }
        }
        else
        {
            if (!_textMessageShowing)
            {
                _textMessageShowing = true;
                ShowMessage(_textMessage, messageId);
            }
        }
    }

    private void ShowMessage(MatchMessage message, int messageId)
    {
        // Stops any slide-up tween still running on this panel so it cannot move the panel after
        // the layout places it again.
        message.transform.DOKill();
        
        // The layout may have been turned off for a slide tween, so it is turned back on to place
        // the new message.
        _verticalLayoutGroup.enabled = true;
        // The new message always goes last, so it sits lowest in the group.
        message.transform.SetAsLastSibling();
        message.gameObject.SetActive(true);
        message.Show(messageId);
        StartCoroutine(HideMessageCoroutine(message));
    }

    private IEnumerator HideMessageCoroutine(MatchMessage message)
    {
        yield return new WaitForSeconds(_messageActiveTime);
        message.Hide();
    }

    private void OnAnimationEnd(MatchMessage message)
    {
        message.gameObject.SetActive(false);
        // When one panel finishes, the other panel slides up only if it is still showing and is
        // the lowest child. The layout is turned off first so it does not snap the tweened panel
        // back.
        if (message is TextMatchMessage)
        {
            if (_smileMessageShowing && IsBottomElement<SmileMatchMessage>())
            {
                _verticalLayoutGroup.enabled = false;
                _smileMessage.transform.DOLocalMoveY(_smileMessageUpperPosition, _messageTransitionTime);
            }
            _textMessageShowing = false;
        }
        else
        {
            if (_textMessageShowing && IsBottomElement<TextMatchMessage>())
            {
                _verticalLayoutGroup.enabled = false;
                _textMessage.transform.DOLocalMoveY(_textMessageUpperPosition, _messageTransitionTime);
            }
            _smileMessageShowing = false;
        }
    }

    private bool IsBottomElement<T>() where T : MatchMessage
    {
        // Reads the group's child at index 1, the slot filled by SetAsLastSibling when the group
        // holds two children. Unity throws if the group has fewer than two children.
        return _verticalLayoutGroup.transform.GetChild(1).GetComponent<T>() != null;
    }
}
