// DOTween stand-in: a sequence plays the tweens and callbacks put into it on its own time line. A
// tween put into a sequence no longer runs by itself; it takes its start value when the sequence
// reaches it.
using System.Collections.Generic;
using System.Linq;

namespace DG.Tweening
{
    public sealed class Sequence : Tween
    {
        sealed class Item
        {
            public float Start;
            public Tween Tween;
            public TweenCallback Callback;
            public bool Fired;
        }

        readonly List<Item> _items = new List<Item>();
        float _lastStart;

        internal Sequence()
        {
        }

        internal void Insert(float start, Tween tween)
        {
            tween.Owner = this;
            _items.Add(new Item { Start = start, Tween = tween });
            _lastStart = start;
            Duration = System.Math.Max(Duration, start + tween.Duration);
        }

        internal void InsertCallback(float at, TweenCallback callback)
        {
            _items.Add(new Item { Start = at, Callback = callback });
            Duration = System.Math.Max(Duration, at);
        }

        internal float LastStart
        {
            get { return _lastStart; }
        }

        internal override void Apply(float time)
        {
            foreach (Item item in _items.OrderBy(i => i.Start).ToList())
            {
                if (item.Start > time) continue;
                if (item.Tween != null)
                {
                    if (item.Tween.Active) item.Tween.Goto(time - item.Start);
                }
                else if (!item.Fired)
                {
                    item.Fired = true;
                    Fire(item.Callback);
                }
            }
        }
    }
}
