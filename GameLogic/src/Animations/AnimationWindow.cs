/*
 * Base for popup windows that play an animation. Open runs the subclass InitWindow hook, then
 * rebinds the animator so the animation starts from its default state, and then does the base
 * open. ReOpen refreshes the content without a rebind, so the animator keeps its state. Close
 * skips any closing animation and goes straight to the close-end handling.
 */
using UIManager;
using UnityEngine;

namespace Animations
{
    public class AnimationWindow : PopupInfoWindow
    {
        public override void Open()
        {
            InitWindow();
            
            _animator.Rebind();
            
            base.Open();
        }

        public override void Open(object[] args)
        {
            InitWindow(args);
            _animator.Rebind();

            base.Open(args);
        }
        
        public override void ReOpen(object[] args)
        {
            InitWindow(args);

            base.ReOpen(args);
        }
        
        public override void EndOpening(bool reopen)
        {
            // для попапового окна это событие нужно подавить
        }
        
        public override void Close(bool removeFromStack = true)
        {
            // Closing a window that is already inactive does nothing.
            if (!_isActive) return;
            
            _onCloseRemoveFromStackValue = removeFromStack;
            
            OnCloseAnimationEnd();
        }
        
        protected override void SetupLayer()
        {}
        
        public virtual void OnClick()
        {
            SpeedUpAnimation();
        }

        public void ResetAnimator()
        {
            // Updating with zero time applies the animator's current state without advancing it.
            _animator.Update(0);
        }

        protected virtual void InitWindow() {}
        
        protected virtual void InitWindow(params object[] args) {}
    }
}
