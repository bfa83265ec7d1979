/*
 * Routes server events to subscribed callbacks and sends the matching requests. Each ServerEvent
 * maps to a list of callbacks that Add keeps sorted by priority; the Remove overloads prune these
 * lists, and Rise invokes them in order with one argument. Request maps an event back to the
 * command whose ok or error event it is, then sends that command through the shared SmartFox
 * client. Protocol holds the encoder that builds payloads here and in the connection class.
 */
using System;
using System.Collections.Generic;
using Sfs2X.Requests;
using Sfs2X.Entities.Data;
using SmartFox = Sfs2X.SmartFox;

namespace ServerConnection
{
    public class ServerEventSystem
    {
        private SelravexSFSProtocol protocol = new SelravexSFSProtocol();
        private readonly Dictionary<ServerEvent, List<ActionWithPriority>> _serverEvents = new Dictionary<ServerEvent, List<ActionWithPriority>>();
        
        private readonly int _ping = "ping".GetHashCode();

        public SelravexSFSProtocol Protocol 
        {
            get => protocol;
            private set => protocol = value;
        }
        
        public void Add(ServerEvent serverEvent, Action<object> callback, ServerEventPriority priority = ServerEventPriority.Default)
        {
            if (_serverEvents.TryGetValue(serverEvent, out var value))
            {
                // Delegate equality compares target and method, so adding the same method of the
                // same object twice to one event is refused with a warning.
                if (value.Find(awp => awp.action == callback) == null )
                {
                    value.Add(new ActionWithPriority(callback, priority));
                    // Keeps the list in ascending priority order for Rise. List.Sort is not
                    // stable, so callbacks of equal priority have no fixed order among themselves.
                    value.Sort();
                }
                else
                {
                    UnityEngine.Debug.LogWarningFormat("ServerEventSystem.Add WARNING - {0} callbacks already contain {1}", serverEvent, callback.Method);
                }
            }
            else
            {
                value = new List<ActionWithPriority>(){ new ActionWithPriority(callback, priority) };
                _serverEvents.Add(serverEvent, value);
            }
        }
        
        public void Add(ServerEvent[] sEvents, Action<object> callback, ServerEventPriority priority = ServerEventPriority.Default)
        {
            // A null array is logged and ignored, not thrown. Each event goes through the
            // single-event overload, so duplicates are skipped event by event.
            if (sEvents == null)
            {
                UnityEngine.Debug.LogWarning(new ArgumentNullException(nameof(sEvents)));
                return;
            }

            foreach (ServerEvent serverEvent in sEvents)
            {
                Add(serverEvent, callback, priority);
            }
        }
        
        public bool Remove(ServerEvent serverEvent, Action<object> callback)
        {
            if (_serverEvents.TryGetValue(serverEvent, out var value))
            {
                var awp = value.Find(a => a.action == callback);
                if (awp != null)
                {
                    value.Remove(awp);
                    return true;
                }
            }
            
            return false;
        }
        
        public bool Remove(ServerEvent serverEvent, object target)
        {
            if (_serverEvents.TryGetValue(serverEvent, out var value))
            {
                // Matches on the delegate's Target, so every callback bound to that object on this
                // event is removed. Static methods have a null Target.
                if (value.RemoveAll(a => a.action.Target == target) > 0)
                {
                    return true;
                }
            }

            return false;
        }
        
        public bool Remove(object target)
        {
            var result = false;
            
            foreach (ServerEvent serverEvent in _serverEvents.Keys)
            {
                // Scans every event's list and returns true if a callback of the target was
                // removed from any of them.
                if (_serverEvents[serverEvent].RemoveAll(a => a.action.Target == target) > 0)
                {
                    result = true;
                }
            }

            return result;
        }
        
        public bool Remove(ServerEvent[] serverEvents, Action<object> callback)
        {
            var result = false;
            
            foreach (ServerEvent serverEvent in serverEvents)
            {
                // The non-short-circuit |= keeps going through every event even after an earlier
                // removal has succeeded.
                result |= Remove(serverEvent, callback);
            }

            return result;
        }
        
        public void Rise(ServerEvent serverEvent, object argument = null)
        {
            if (_serverEvents.TryGetValue(serverEvent, out var value))
            {
                // Iterates over a copy, so callbacks may add or remove subscriptions while the
                // event is being raised. Contains skips a callback that an earlier one removed
                // during this pass, and callbacks added during it wait until the next Rise.
                var safeValueCopy = new List<ActionWithPriority>(value);
                
                foreach (var key in safeValueCopy)
                {
                    if (key != null && value.Contains(key))
                    {
                        // Callbacks run in ascending priority order. No exception is caught here,
                        // so a throwing callback stops the ones after it.
                        key.action.Invoke(argument);
                    }
                }
            }
        }
        
        // Sends a request to the server with the given command and parameters
        public void Request(ServerEvent serverEvent, ISFSObject data = null)
        {
            // Find the command to execute based on the server event
            var commandToExecute = Game.ServerCMDs.Commands.Find(item => item.OkResponse == serverEvent || item.ErrorResponse == serverEvent).CMD;

            // If data is null, send a request with null DTO, otherwise send a request with the given data
            if (data == null)
            {
                Game.SFS11X11Connection.SmartFox.Send(new ExtensionRequest(commandToExecute, protocol.GetNullDTO()));
            }
            else
            {
                Game.SFS11X11Connection.SmartFox.Send(new ExtensionRequest(commandToExecute, data));
            }

            // Log the request if it is not a ping request
            if (commandToExecute.GetHashCode() != _ping)
            {
                UnityEngine.Debug.Log($"Server Request - {serverEvent}");
            }
        }
        
        public void ClearAll()
        {
            // Drops every subscription for every event, while the protocol object is kept.
            _serverEvents.Clear();
        }
        
        private class ActionWithPriority : IComparable<ActionWithPriority>
        {
            public Action<object> action;
            public ServerEventPriority priority;
            
            public ActionWithPriority(Action<object> action, ServerEventPriority priority)
            {
                this.action = action;
                this.priority = priority;
            }

            public int CompareTo(ActionWithPriority awp)
            {
                // Compares the enum values, so lower priority values sort first and are invoked
                // first.
                return priority.CompareTo(awp.priority);
            }
        }
    }
}
