/*
 * Plays builder sound effects in response to global builder events. It subscribes to eight events
 * while enabled and unsubscribes the same eight on disable, so the two arrays must stay identical.
 * One flag links a failed drag onto the field to the placement or return event that comes after
 * it, so only the failure sound is heard for that drop.
 */
using GameLogic;
using UnityEngine;

namespace Builder
{
    public class BuilderSoundManager : MonoBehaviour
    {
        [SerializeField] private ResourceNames _doubleClickSound;
        [SerializeField] private ResourceNames _avatarReturnedSound;
        [SerializeField] private ResourceNames _fieldDropOrSwapSound;
        [SerializeField] private ResourceNames _rolesDropOrSwapSound;
        [SerializeField] private ResourceNames _avatarDragBeginSound;
        [SerializeField] private ResourceNames _avatarDropFailSound;

        /// <summary>
        /// Set only by a failed drag onto the field. The next field placement or return-to-roster
        /// event plays nothing and clears it.
        /// </summary>
        private bool _lastFieldDropFailed = false;
        
        private void OnEnable()
        {
            EventManager.AddEventListener(
                new[]
                {
                    InGameEvent.PlayerPlacedByDoubleClick,
                    InGameEvent.PlayerRemovedByDoubleClick,
                    InGameEvent.PlayerFailedToBePlacedOnFieldByDrag,
                    InGameEvent.PlayerFailedToBePlacedOnFieldByDoubleClick,
                    InGameEvent.PlayerMovedBackToPlayerCell,
                    InGameEvent.PlayerPlacedOrSwappedOnField,
                    InGameEvent.PlayerPlacedOrSwappedOnRoles,
                    InGameEvent.PlayerAvatarDragBegin
                },
                OnBuilderEvent
            );
        }

        private void OnDisable()
        {
            EventManager.RemoveEventListener(
                new[]
                {
                    InGameEvent.PlayerPlacedByDoubleClick,
                    InGameEvent.PlayerRemovedByDoubleClick,
                    InGameEvent.PlayerFailedToBePlacedOnFieldByDrag,
                    InGameEvent.PlayerFailedToBePlacedOnFieldByDoubleClick,
                    InGameEvent.PlayerMovedBackToPlayerCell,
                    InGameEvent.PlayerPlacedOrSwappedOnField,
                    InGameEvent.PlayerPlacedOrSwappedOnRoles,
                    InGameEvent.PlayerAvatarDragBegin
                },
                OnBuilderEvent
            );
        }

        /// <summary>
        /// Each of the eight subscribed events has a case below; both double-click events share one
        /// sound.
        /// </summary>
        private void OnBuilderEvent(ExtentionBehaviour.CallEventArgs  args)
        {
            switch ((InGameEvent)args.Event)
            {
                case InGameEvent.PlayerPlacedByDoubleClick:
                case InGameEvent.PlayerRemovedByDoubleClick:
                    Game.SoundManager.PlaySound(_doubleClickSound, gameObject);
                    break;
                // Example: a drag that fails raises the failure event first, which plays only the
                // fail sound. The next placement or return event is then silent and resets the
                // flag, so the drop after that sounds normally.
                case InGameEvent.PlayerPlacedOrSwappedOnField:
                    if (!_lastFieldDropFailed)
                        Game.SoundManager.PlaySound(_fieldDropOrSwapSound, gameObject);
                    
                    _lastFieldDropFailed = false;
                    break;
                case InGameEvent.PlayerPlacedOrSwappedOnRoles:
                    Game.SoundManager.PlaySound(_rolesDropOrSwapSound, gameObject);
                    break;
                case InGameEvent.PlayerMovedBackToPlayerCell:
                    if (!_lastFieldDropFailed)
                        Game.SoundManager.PlaySound(_avatarReturnedSound, gameObject);
                    
                    _lastFieldDropFailed = false;
                    break;
                case InGameEvent.PlayerAvatarDragBegin:
                    Game.SoundManager.PlaySound(_avatarDragBeginSound, gameObject);
                    break;
                // Only drag failures set the flag; a failed double-click plays the fail sound and
                // leaves the flag alone.
                case InGameEvent.PlayerFailedToBePlacedOnFieldByDrag:
                    _lastFieldDropFailed = true;
                    Game.SoundManager.PlaySound(_avatarDropFailSound, gameObject);
                    break;
                case InGameEvent.PlayerFailedToBePlacedOnFieldByDoubleClick:
                    Game.SoundManager.PlaySound(_avatarDropFailSound, gameObject);
                    break;
            }
        }
    }
}
