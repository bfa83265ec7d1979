/*
 * Holds the resource pack catalogue. Each pack's configured Amount is divided by the current price
 * ratio for its resource type and then rounded to give the amount shown.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using selrizo;

namespace GameLogic
{
    public class ResourcePacksParameters
    {
        public List<ResourcePackParam> ResourcePacks;
    }

    [Serializable]
    public class ResourcePackParam : BaseResourcePackParam
    {
        public int Price;
        
        private ResourceType _resourceType = ResourceType.UndefinedResourceType;

        public ResourceType ResourceType
        {
            get 
            {
                // UndefinedResourceType doubles as the "not parsed yet" marker, so a Type that
                // parses to it is parsed again on every access.
                if(_resourceType == ResourceType.UndefinedResourceType)
                {
                    _resourceType = (ResourceType) Enum.Parse(typeof(ResourceType), 
                           Type);
                }
                
                return _resourceType;
            }
        }

        /// <summary>
        /// Divides Amount by the current ratio and truncates, keeping at least 1, then rounds
        /// through Utils.RoundUpToFirstDigits with 2. For example, Amount 1000 and ratio 3 give
        /// 333.33, which becomes 333 before rounding. A ratio larger than Amount would truncate to
        /// 0 and is lifted to 1.
        /// </summary>
        public int GetCurrentAmount()
        {
            float ratio = Game.Parameters.ResourcePrices.GetCurrentRatio(ResourceType);
            int calcedPieces = Mathf.Max(1, (int) (Amount / ratio));
            int resourcesInPack = Utils.RoundUpToFirstDigits(calcedPieces, 2);
            return resourcesInPack;

        }
    }

    /// <summary>
    /// Fields shared by packs; Type holds the resource name that ResourcePackParam.ResourceType
    /// parses.
    /// </summary>
    public class BaseResourcePackParam
    {
        public int Id;
        public string Image;
        public string Type;
        public int Amount;
        public string Label;
    }
}
