/*
 * Keeps the viewer scene in step with replay frames. It maps footballers to their puppets and
 * groups events per footballer. It moves the name and stamina display to whoever holds the ball
 * and points the camera according to each frame's camera mode. In this class AddBall only aims the
 * camera at _ball, and AddReferee and AddPlayer create no puppets, so _ball, _referee and _players
 * are filled only by overriding code.
 */
using System.Collections.Generic;
using GameLogic;
using Library11x11;
using UnityEngine;

namespace Viewer
{
    /// <summary>
    /// The Class Puppeteer.
    /// </summary>
    public class MasterPuppeteer
    {
        protected Transform _ball;
        protected Transform _referee;
        protected Footballer _lastFootballerWithBall;

        protected CameraManager _camera;
        protected Dictionary<Footballer, FootballerPuppet> _players = new Dictionary<Footballer, FootballerPuppet>();
        protected Dictionary<Footballer, List<GameEvent>> _playersEvents = new Dictionary<Footballer, List<GameEvent>>();

        /// <summary>
        /// The Referee player
        /// </summary>
        private static Player _refereePlayer;
        public static Player RefereePlayer
        {
            get
            {
                // Built on first access and then shared by every instance.
                if (_refereePlayer == null)
                {
                    _refereePlayer = new Player(new selrizo.Kicker
                    {
                        Id = 0,
                        Number = 0,
                        Position = selrizo.Position.UndefinedPosition,
                        Skill = new selrizo.Skill(),
                        Race = selrizo.RaceType.UnknownRace,
                        HeadParts = { 1, 4, 28, 3, 19, 1}
                    });
                }
                return _refereePlayer;
            }
        }

        public MasterPuppeteer(CameraManager camera)
        {
            _camera = camera;
            // These virtual calls run subclass overrides before the subclass constructor body, so
            // the overrides cannot rely on fields that body sets.
            AddBall();
            AddReferee();
        }

        protected virtual void AddBall()
        {
            _camera.Target = _ball;
        }

        public void InitPlayers(Frame frame)
        {
            foreach (var footballer in frame.FootballersInfo)
            {
                // Registers each footballer in the frame's FootballersInfo with its own team type.
                AddPlayer(footballer.Key, footballer.Key.TeamType);
            }
        }

        public virtual void AddPlayer(Footballer player, TeamType teamType)
        {
            player.TeamType = teamType;
        }

        protected virtual void AddReferee()
        {
        }

        public void ParseEvents(List<GameEvent> events)
        {
            // Rebuilds the map from scratch. Events without footballer parameters are skipped, and
            // each footballer's list keeps the input order.
            _playersEvents.Clear();
            foreach (var gameEvent in events)
            {
                var ev = gameEvent.GameEventParams as FootballerEventParams;
                if (ev == null || ev.Footballer == null)
                {
                    continue;
                }
                if (!_playersEvents.ContainsKey(ev.Footballer))
                {
                    _playersEvents.Add(ev.Footballer, new List<GameEvent>());
                }
                _playersEvents[ev.Footballer].Add(gameEvent);
            }
        }

        public void Update(Frame frame)
        {
            // The info display follows the ball and changes only when the holder changes: the
            // previous holder fades out and the new one fades in. Every holder must have a puppet
            // in _players, because the indexer is used directly.
            if (frame.FootballerWithBall != _lastFootballerWithBall)
            {
                if (_lastFootballerWithBall != null)
                {
                    _players[_lastFootballerWithBall].ShowInfo = false;
                }
                _lastFootballerWithBall = frame.FootballerWithBall;
                if (_lastFootballerWithBall != null)
                {
                    _players[_lastFootballerWithBall].ShowInfo = true;

                }
            }

            if (frame.FootballerWithBall != null)
            {
                // Stamina is refreshed on every update, but only for the current ball holder.
                _players[frame.FootballerWithBall].UpdateStamina((float)frame.FootballersInfo[frame.FootballerWithBall].Stamina);
            }
            SetCameraMode(frame);
        }

        private void SetCameraMode(Frame frame)
        {
            // BALL and Direct follow the ball, Zoom follows the puppet of unitFollowedByCamera,
            // and Referee and Stand follow _referee. Zoom, Referee and Direct use the special
            // height and distance. Any other mode leaves the camera unchanged.
            switch (frame.cameraMode)
            {
                case Library11x11.CameraMode.BALL:
                    _camera.Target = _ball;
                    _camera.SetSpecialMode(false);
                    break;
                case Library11x11.CameraMode.Zoom:
                    var target = frame.unitFollowedByCamera;
                    _camera.Target = _players[target].transform;
                    _camera.SetSpecialMode(true);
                    break;
                case CameraMode.Referee:
                    _camera.Target = _referee;
                    _camera.SetSpecialMode(true);
                    break;
                case CameraMode.Direct:
                    _camera.Target = _ball;
                    _camera.SetSpecialMode(true);
                    break;
                case CameraMode.Stand:
                    _camera.Target = _referee;
                    _camera.SetSpecialMode(false);
                    break;
            }
        }
    }
}
