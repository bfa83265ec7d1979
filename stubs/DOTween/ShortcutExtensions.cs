// DOTween stand-in: the shortcuts that tween a property of a Unity object (its target): a
// transform's place, size and turn; a UI graphic's colour and fade, an image's fill, a canvas
// group's and a sprite's fade; a UI rectangle's size and anchored place.
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

namespace DG.Tweening
{
    public static class ShortcutExtensions
    {
        /// <summary>Makes the object the tween's target, by which DOKill finds it.</summary>
        internal static T On<T>(T tween, object target) where T : Tween
        {
            tween.Target = target;
            return tween;
        }

        /// <summary>Kills the tweens whose target is the component; returns how many.</summary>
        public static int DOKill(this Component target, bool complete = false)
        {
            Tween[] tweens = DOTween.Running.Where(t => ReferenceEquals(t.Target, target)).ToArray();
            foreach (Tween tween in tweens) tween.Kill(complete);
            return tweens.Length;
        }

        public static Tweener DOScale(this Transform target, Vector3 endValue, float duration)
        {
            return On(DOTween.To(() => target.localScale, x => target.localScale = x, endValue, duration), target);
        }

        public static Tweener DOScale(this Transform target, float endValue, float duration)
        {
            return target.DOScale(new Vector3(endValue, endValue, endValue), duration);
        }

        public static Tweener DOMoveX(this Transform target, float endValue, float duration, bool snapping = false)
        {
            return On(DOTween.To(() => target.position.x, x => target.position = new Vector3(Snap(x, snapping), target.position.y, target.position.z), endValue, duration), target);
        }

        public static Tweener DOLocalMoveX(this Transform target, float endValue, float duration, bool snapping = false)
        {
            return On(DOTween.To(() => target.localPosition.x, x => target.localPosition = new Vector3(Snap(x, snapping), target.localPosition.y, target.localPosition.z), endValue, duration), target);
        }

        public static Tweener DOLocalMoveY(this Transform target, float endValue, float duration, bool snapping = false)
        {
            return On(DOTween.To(() => target.localPosition.y, y => target.localPosition = new Vector3(target.localPosition.x, Snap(y, snapping), target.localPosition.z), endValue, duration), target);
        }

        /// <summary>Turns to the euler angles along the shortest way for each axis.</summary>
        public static Tweener DORotate(this Transform target, Vector3 endValue, float duration)
        {
            // Unlike DOTween's DORotate, which also takes a RotateMode (Fast by default), this
            // stub has no mode parameter: each axis turns by LerpAngle from the euler angles read
            // at the tween's first step.
            Vector3 from = Vector3.zero;
            bool started = false;
            return On(DOTween.To(() => 0f, t =>
            {
                if (!started)
                {
                    from = target.eulerAngles;
                    started = true;
                }
                target.rotation = t >= 1f ? Quaternion.Euler(endValue) : Quaternion.Euler(
                    Mathf.LerpAngle(from.x, endValue.x, t), Mathf.LerpAngle(from.y, endValue.y, t), Mathf.LerpAngle(from.z, endValue.z, t));
            }, 1f, duration), target);
        }

        static float Snap(float value, bool snapping)
        {
            return snapping ? Mathf.Round(value) : value;
        }
    }

    public static class DOTweenModuleUI
    {
        public static Tweener DOFade(this Graphic target, float endValue, float duration)
        {
            return ShortcutExtensions.On(DOTween.To(() => target.color.a, a => target.color = WithAlpha(target.color, a), endValue, duration), target);
        }

        public static Tweener DOColor(this Graphic target, Color endValue, float duration)
        {
            return ShortcutExtensions.On(DOTween.To(() => target.color, c => target.color = c, endValue, duration), target);
        }

        public static Tweener DOFillAmount(this Image target, float endValue, float duration)
        {
            return ShortcutExtensions.On(DOTween.To(() => target.fillAmount, f => target.fillAmount = f, Mathf.Clamp01(endValue), duration), target);
        }

        public static Tweener DOFade(this CanvasGroup target, float endValue, float duration)
        {
            return ShortcutExtensions.On(DOTween.To(() => target.alpha, a => target.alpha = a, endValue, duration), target);
        }

        public static Tweener DOSizeDelta(this RectTransform target, Vector2 endValue, float duration, bool snapping = false)
        {
            return ShortcutExtensions.On(DOTween.To(() => (Vector3)target.sizeDelta, v => target.sizeDelta = snapping ? new Vector2(Mathf.Round(v.x), Mathf.Round(v.y)) : (Vector2)v, endValue, duration), target);
        }

        public static Tweener DOAnchorPosX(this RectTransform target, float endValue, float duration, bool snapping = false)
        {
            return ShortcutExtensions.On(DOTween.To(() => target.anchoredPosition.x, x => target.anchoredPosition = new Vector2(snapping ? Mathf.Round(x) : x, target.anchoredPosition.y), endValue, duration), target);
        }

        internal static Color WithAlpha(Color color, float alpha)
        {
            color.a = alpha;
            return color;
        }
    }

    public static class DOTweenModuleSprite
    {
        public static Tweener DOFade(this SpriteRenderer target, float endValue, float duration)
        {
            return ShortcutExtensions.On(DOTween.To(() => target.color.a, a => target.color = DOTweenModuleUI.WithAlpha(target.color, a), endValue, duration), target);
        }
    }
}
