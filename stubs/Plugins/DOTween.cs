// Stand-in for DOTween (DG.Tweening): DOTween.To(setter, from, to, seconds) gives a Tweener that the
// engine's frames move linearly from "from" to "to", ending exactly on "to".
using System.Collections.Generic;

namespace DG.Tweening
{
    public delegate void DOSetter<in T>(T value);

    public class Tweener
    {
        internal DOSetter<float> setter;
        internal float from, to, duration, elapsed;
        internal bool playing = true;

        public bool IsPlaying() => playing;
        public void Kill() => playing = false;

        internal void Step(float deltaTime)
        {
            elapsed += deltaTime;
            bool done = elapsed >= duration - 1e-4f;
            // Values move linearly here, unlike DOTween, whose tweens ease with OutQuad unless
            // told otherwise.
            setter(done ? to : from + (to - from) * elapsed / duration);
            if (done) playing = false;
        }
    }

    public static class DOTween
    {
        static readonly List<Tweener> tweens = new List<Tweener>();

        public static Tweener To(DOSetter<float> setter, float startValue, float endValue, float duration)
        {
            var tween = new Tweener { setter = setter, from = startValue, to = endValue, duration = duration };
            tweens.Add(tween);
            return tween;
        }

        internal static void Step(float deltaTime)
        {
            foreach (var tween in tweens.ToArray())
            {
                if (tween.playing) tween.Step(deltaTime);
                if (!tween.playing) tweens.Remove(tween);
            }
        }

        internal static void KillAll() => tweens.Clear();
    }
}
