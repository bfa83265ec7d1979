/*
 * Answers OBMENO promotion queries from game state. Available gates the rest. OBMENOPromoPack
 * looks up the Obmeno-type starter pack only when Available holds, and Active means that pack
 * exists. The purchase flags come from the promo manager.
 */
using GameLogic;
using System;
using System.Collections.Generic;
using UnityEngine;

namespace OBMENO
{
    public class OBMENOStock
    {
        public const string OBMENO_SPONSOR_IMAGE = "OBMENO_sponsor";

        /// <summary>
        /// Names that ContainstSponsorPack matches exactly, and only while Active holds.
        /// </summary>
        public List<string> OBMENOSponsorPacksName = new List<string>() { "Banana Tours", "ProCard", "iScore" };
        public bool isSendUpdateTshirtServerRequest;

        public bool Available
        {
            get
            {
                // In the editor the promotion can be enabled through the "OBMENO_Active"
                // PlayerPrefs flag set to 1. On devices it depends on the native check only.
                return (Application.isEditor && PlayerPrefs.GetInt("OBMENO_Active", 0) == 1) || NativeUtils.isOBMENOOnIOS;
            }
        }

        public StarterPackPromo OBMENOPromoPack
        {
            get
            {
                // Find yields null when no promo has the Obmeno pack type, so Active can be false
                // even when Available is true.
                return Available ? Game.State.PromoManager.StarterPackPromos.Find((p) => p.InappPackParam.PackType == selrizo.PackType.Obmeno) : null;
            }
        }

        public bool Active
        {
            get
            {
                return OBMENOPromoPack != null;
            }
        }

        public bool isPackWasBought
        {
            get
            {
                return Game.State.PromoManager.BoughtObmenoPromo;
            }
        }

        public bool FormVisibility
        {
            get
            {
                return isPackWasBought;
            }
        }

        public bool ContainstSponsorPack(string name)
        {
            return Active && OBMENOSponsorPacksName.Contains(name);
        }
    }
}
