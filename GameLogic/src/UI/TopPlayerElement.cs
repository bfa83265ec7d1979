/*
 * Pooled leaderboard row: it reports its pool group and GameObject so Game.GOPool can store and
 * reuse it, and adds no behaviour of its own.
 */
using GameLogic;
using UnityEngine;

namespace UI
{
    public class TopPlayerElement : TopPlayerBaseElement, IPoolObject<PrefabNames>
    {
        #region IPoolObject

        PrefabNames IPoolObject<PrefabNames>.Group => PrefabNames.TopPlayerElement;
        GameObject IPoolObject<PrefabNames>.GObject => gameObject;
        /// <summary>
        /// Nothing is reset before pooling, since the next UpdateData call sets the row's contents
        /// again.
        /// </summary>
        public void BeforePush() { }
        public void Create() { }

        public void FailedPush()
        {
            Debug.Log("TopPlayerElement FailedPush");
        }

        #endregion
    }
}
