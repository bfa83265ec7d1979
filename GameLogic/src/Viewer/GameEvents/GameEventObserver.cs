/*
 * Dispatches the game events of a frame to callbacks registered per event type. Update fires a
 * frame's events only when the frame index differs from the last one handled. Repeated calls for
 * the same index do nothing, but a frame revisited after another index is dispatched again.
 */
using System.Collections.Generic;

using UnityEngine;
using Library11x11;


namespace Viewer.GameEvents
{
    public class GameEventObserver
    {
        public delegate void GameEventCallback(AbstractGameEvent ev);

        private readonly Dictionary<GameEventType, List<GameEventCallback>> _gameCallbacks = new Dictionary<GameEventType, List<GameEventCallback>>();

        protected int _lastCheckedFrameIndex = -1;

        public void Update(Frame frame, int frameIndex)
        {
            if (frameIndex != _lastCheckedFrameIndex)
            {
                foreach (var ev in frame.GameEvents)
                {
                    NotifyListeners(ev);
                }
                _lastCheckedFrameIndex = frameIndex;
            }
        }

        public void AddListener(GameEventType eType, GameEventCallback callback)
        {
            // Duplicate registrations are kept, so a callback added twice runs twice.
            if (_gameCallbacks.ContainsKey(eType))
            {
                _gameCallbacks[eType].Add(callback);
            }
            else
            {
                _gameCallbacks.Add(eType, new List<GameEventCallback>());
                _gameCallbacks[eType].Add(callback);
            }
        }

        public void RemoveListener(GameEventType eType, GameEventCallback callback)
        {
            if (_gameCallbacks.ContainsKey(eType))
            {
                // Removes only one occurrence; a callback that was never added for a known type is
                // ignored without a message.
                _gameCallbacks[eType].Remove(callback);
            }
            else
            {
                Debug.Log("Component not listen event " + eType);
            }
        }

        protected void NotifyListeners(AbstractGameEvent gEvent)
        {
            if (_gameCallbacks.ContainsKey(gEvent.EventType))
            {
                // Iterates over a copy, so callbacks may add or remove listeners during dispatch
                // without breaking the loop. Such changes take effect from the next event.
                var listeners = new List<GameEventCallback>(_gameCallbacks[gEvent.EventType]);

                foreach (var callback in listeners)
                {
                    callback(gEvent);
                }
            }
        }
    }
}
