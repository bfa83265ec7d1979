/*
 * Drives the 2D match view by creating the ball and footballer puppets and placing them each
 * frame, interpolating between two post-processed frames. Simulation X and Y lie in the field
 * plane and map to Unity X and Z, with the ball's Z used as height. Puppets not found in both
 * frames are parked at Z -50.
 */
using GameLogic;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace Viewer
{
    public class MasterPuppeteer2d : MasterPuppeteer
    {
        /// <summary>
        /// Added to the ball's simulated height to give its Unity Y.
        /// </summary>
        private const float BALL_HEIGHT = 0.35F;

        public MasterPuppeteer2d(CameraManager camera)
            : base(camera)
        { }

        protected override void AddBall()
        {
            _ball = Game.AssetsManager.AddObject<Transform>(PrefabNames.Ball2d, null);
            base.AddBall();
        }

        public override void AddPlayer(Library11x11.Footballer player, Library11x11.TeamType teamType)
        {
            // Checked before base.AddPlayer, so a repeated footballer neither reaches the base
            // again nor gets a second puppet.
            if (_players.ContainsKey(player)) return;

            base.AddPlayer(player, teamType);

            FootballerPuppet2d prefab = Game.AssetsManager.GetPrefab<FootballerPuppet2d>(PrefabNames.Footballer2d);
            FootballerPuppet2d ret = Object.Instantiate(prefab);


            ret.Player = player as Player;
            // Parked off the field until Update places it.
            ret.Model.position = new Vector3(0F, 0F, -50F);
            _players.Add(player, ret);
        }

        protected override void AddReferee()
        {
            FootballerPuppet2d prefab = Game.AssetsManager.GetPrefab<FootballerPuppet2d>(PrefabNames.Footballer2d);
            FootballerPuppet2d ret = Object.Instantiate(prefab);
            
            ret.Player = MasterPuppeteer.RefereePlayer;
            ret.Model.position = new Vector3(0F, 0F, -50F);
            _players.Add(ret.Player, ret);
            _referee = ret.transform;
        }

        public void Update(int frameIndex, Frame2d from, Frame2d to, float bias)
        {
            // The base update runs with the target frame's source before any positions are
            // interpolated.
            Update(to.FrameSource);

            if (_ball)
            {
                // bias is the interpolation factor: 0 shows the from frame and 1 shows the to
                // frame.
                _ball.position = Vector3.Lerp(
                    new Vector3(from.BallCoords.x, from.BallCoords.z + BALL_HEIGHT, from.BallCoords.y),
                    new Vector3(to.BallCoords.x, to.BallCoords.z + BALL_HEIGHT, to.BallCoords.y), bias);
                _ball.Rotate(Vector3.Lerp(from.BallSpin, to.BallSpin, bias));
            }

            foreach (var pair in _players)
            {
                KeyValuePair<Library11x11.Footballer, UnitInfo2d> fromInfo = from.FootballersInfo.FindOrDefault(f => f.Key == pair.Key);
                KeyValuePair<Library11x11.Footballer, UnitInfo2d> toInfo = to.FootballersInfo.FindOrDefault(f => f.Key == pair.Key);
                // A footballer missing from either frame gets no position, status or perk update,
                // and is parked off the field instead.
                if (fromInfo.Key != null && toInfo.Key != null)
                {
                    pair.Value.Model.position = Vector3.Lerp(
                        new Vector3(fromInfo.Value.Coords.x, 0F, fromInfo.Value.Coords.y),
                        new Vector3(toInfo.Value.Coords.x, 0F, toInfo.Value.Coords.y), bias);

                    if (_playersEvents.ContainsKey(pair.Key))
                    {
                        pair.Value.UpdateStatuses(_playersEvents[pair.Key], frameIndex);
                    }

                    // Perks come from the from frame. The to list is passed only when from also
                    // has one, and nulls are passed when from has no perks for this footballer.
                    if (from.PerksEvents.ContainsKey(pair.Key))
                    {
                        if (to.PerksEvents.ContainsKey(pair.Key))
                        {
                            pair.Value.UpdatePerks(from.PerksEvents[pair.Key], to.PerksEvents[pair.Key], bias);
                        }
                        else
                        {
                            pair.Value.UpdatePerks(from.PerksEvents[pair.Key], null, bias);
                        }
                    }
                    else
                    {
                        pair.Value.UpdatePerks(null, null, bias);
                    }
                }
                else
                {
                    pair.Value.Model.position = new Vector3(0F, 0F, -50F);
                }
            }
        }
    }
}
