using System;
using UnityEngine;

namespace Tooltips
{
    /// <summary>
    /// What a hint shows and where it stands beside its target. Show makes the hint's object.
    /// </summary>
    [Serializable]
    public abstract class HintData
    {
        public HintLayout Layout;

        public abstract GameObject Show(Transform parent);
    }
}
