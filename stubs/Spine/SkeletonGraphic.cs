// Spine runtime stand-in: a skeleton shown in the UI. Nothing is drawn; each frame its animation
// state moves on by the frame time.
using UnityEngine;
using UnityEngine.UI;

namespace Spine.Unity
{
    public class SkeletonGraphic : MaskableGraphic
    {
        readonly AnimationState _state = new AnimationState();

        public float timeScale = 1f;
        public bool freeze;

        public AnimationState AnimationState
        {
            get { return _state; }
        }

        protected virtual void Update()
        {
            if (!freeze) _state.Update(Time.deltaTime * timeScale);
        }
    }
}
