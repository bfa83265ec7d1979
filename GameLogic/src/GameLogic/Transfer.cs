/*
 * Keeps the client's transfer-market list in step with the server. InitFromProfile subscribes Init
 * to transfer-change events and OnPlayerBought to purchase events, then seeds the list from the
 * profile. Init rebuilds Players from a server Transfer and sorts the slots by position, but only
 * while the list's end time is still ahead. BuyPlayer only sends the request. The purchased kicker
 * joins the team later, when the server's purchase event reaches OnPlayerBought, which also drops
 * that slot from Players.
 */
using System;
using System.Collections.Generic;
using selrizo;
using UnityEngine;
using Comparison = System.Comparison<GameLogic.TransferSlot>;

namespace GameLogic
{
    public class TransferManager
    {
        public TransferManager()
        {
            Players = new List<TransferSlot>();
        }

        /// <summary>
        /// Server end time of the current offer list; TimeLeft is measured against it, so it must
        /// be set before TimeLeft is read.
        /// </summary>
        public long UpdateTime { get; protected set; }
        public List<TransferSlot> Players { get; protected set; }

        public long TimeLeft
        {
            get
            {
                return Utils.GetTimeToServerEndTime(UpdateTime);
            }
        }

        public void InitFromProfile(Transfer transfer)
        {
            Game.ServerEventSystem.Add(ServerEvent.TransferChange, Init, ServerConnection.ServerEventPriority.High);
            Game.ServerEventSystem.Add(ServerEvent.PurchaseTransfer, OnPlayerBought, ServerConnection.ServerEventPriority.High);
            Init(transfer);
        }

        /// <summary>
        /// A null argument only logs and leaves Players as it was. Otherwise the list is cleared
        /// before the time check, so an expired offer leaves Players empty instead of stale.
        /// </summary>
        void Init(object arg)
        {
            if (arg != null)
            {
                Transfer srv = arg as Transfer;
                Players.Clear();
                UpdateTime = srv.UpdateTime;
                // Expired lists add no slots, so the list stays empty until the next
                // TransferChange event.
                if (TimeLeft > 0)
                {
                    Debug.Log(string.Format("Transfer Kicker Count: {0}", srv.Kickers.Count));
                    foreach (TransferKicker srvPlayer in srv.Kickers)
                    {
                        Debug.Log(string.Format("Kicker: {0} {1} {2}", srvPlayer.Kicker.LastNameRu, srvPlayer.Price, srvPlayer.Id));
                        var transferPlayer = new TransferSlot(srvPlayer);
                        Players.Add(transferPlayer);
                    }
                    // Sort on init
                    Players.Sort((Comparison)Utils.PlayersPositionCompare);
                }
            }
            else
                Debug.Log("Transfer ERROR: Empty data from server");
        }

        public void SendInitTransfer()
        {
            Game.ServerEventSystem.Request(ServerEvent.InitTransfers, null);
        }

        /// <summary>
        /// Removes every slot with this id; an unknown id removes nothing.
        /// </summary>
        public void RemovePlayer(int id)
        {
            Players.RemoveAll(p => p.Id == id);
        }

        public void BuyPlayer(TransferSlot player)
        {
            Game.ServerEventSystem.Request(ServerEvent.PurchaseTransfer, Game.ServerEventSystem.Protocol.GetInt32Value(player.Id));
        }

        /// <summary>
        /// Handler for the server's purchase reply: builds a team Player from the bought kicker,
        /// adds it to the team, removes the market slot by the reply's Id, and sets the new-player
        /// indicator for that player to false.
        /// </summary>
        void OnPlayerBought(object arg)
        {
            PurchaseKicker data = arg as PurchaseKicker;
            Player player = new Player(data.Kicker);
            Game.State.Team.AddPlayer(player);
            RemovePlayer(data.Id);
            NewPlayerIndicatorController.SetNewPlayerIndicatorState(player, false);
        }
    }

    /// <summary>
    /// A market offer: a Player built from the offered kicker plus its price, the currency type,
    /// and the slot Id used by BuyPlayer and RemovePlayer.
    /// </summary>
    public class TransferSlot : Player
    {
        public TransferSlot(TransferKicker tkicker) : base(tkicker.Kicker)
        {
            Price = tkicker.Price;
            PriceType = tkicker.PriceType;
            Id = tkicker.Id;
            UpdateFromKicker(tkicker.Kicker);
        }

        public int Id { get; protected set; }
        public long Price { get; protected set; }
        public ResourceType PriceType { get; protected set; }
    }
}
