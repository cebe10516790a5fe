// Stand-in for DOTween's shortcut extensions (ShortcutExtensions for transforms, ShortcutExtensions46 for uGUI).
using UnityEngine;
using UnityEngine.UI;

namespace DG.Tweening
{
    public static class ShortcutExtensions
    {
        public static int DOKill(this Component target, bool complete = false) =>
            DOTween.KillWhere(t => ReferenceEquals(t.target, target), complete);

        /// <summary>
        /// The snapping argument here and in the other movers is ignored; in DOTween, true rounds
        /// the tweened values to whole numbers.
        /// </summary>
        public static Tweener DOLocalMove(this Transform target, Vector3 endValue, float duration, bool snapping = false) =>
            DOTween.Vector3Tween(target, () => target.localPosition, v => target.localPosition = v, endValue, duration);

        public static Tweener DOLocalMoveX(this Transform target, float endValue, float duration, bool snapping = false) =>
            DOTween.FloatTween(target, () => target.localPosition.x, x => { Vector3 p = target.localPosition; p.x = x; target.localPosition = p; }, endValue, duration);

        public static Tweener DOLocalMoveY(this Transform target, float endValue, float duration, bool snapping = false) =>
            DOTween.FloatTween(target, () => target.localPosition.y, y => { Vector3 p = target.localPosition; p.y = y; target.localPosition = p; }, endValue, duration);

        // Fast turns each angle the short way (at most 180 degrees); FastBeyond360 turns the full difference.
        public static Tweener DOLocalRotate(this Transform target, Vector3 endValue, float duration, RotateMode mode = RotateMode.Fast) =>
            DOTween.Vector3Tween(target, () => target.localEulerAngles, v => target.localEulerAngles = v, endValue, duration,
                mode == RotateMode.FastBeyond360 ? null : (e, s) => new Vector3(Short(e.x - s.x), Short(e.y - s.y), Short(e.z - s.z)));

        static float Short(float a)
        {
            a %= 360f;
            return a > 180f ? a - 360f : a < -180f ? a + 360f : a;
        }

        public static Tweener DOScale(this Transform target, Vector3 endValue, float duration) =>
            DOTween.Vector3Tween(target, () => target.localScale, v => target.localScale = v, endValue, duration);

        public static Tweener DOScale(this Transform target, float endValue, float duration) =>
            target.DOScale(new Vector3(endValue, endValue, endValue), duration);

        // Random offsets that shrink to zero (with fadeOut) and end back at the start position.
        public static Tweener DOShakePosition(this Transform target, float duration, float strength = 1, int vibrato = 10, float randomness = 90, bool snapping = false, bool fadeOut = true)
        {
            // randomness and snapping are ignored, so each offset takes a fully random direction;
            // DOTween uses randomness to limit how far each new shake direction turns from the
            // last.
            int n = Mathf.Max(2, (int)(vibrato * duration));
            var pts = new Vector3[n + 1];
            for (int i = 1; i < n; i++)
                pts[i] = new Vector3(Random.Range(-1f, 1f), Random.Range(-1f, 1f), Random.Range(-1f, 1f)).normalized * strength * (fadeOut ? 1f - (float)i / n : 1f);
            return DOTween.Offset(target, () => target.localPosition, v => target.localPosition = v, duration, f =>
            {
                float x = f * n;
                int i = Mathf.Min((int)x, n - 1);
                return Vector3.Lerp(pts[i], pts[i + 1], x - i);
            });
        }

        // A decaying oscillation around the start scale (negative swings scaled by elasticity), ending at the start.
        public static Tweener DOPunchScale(this Transform target, Vector3 punch, float duration, int vibrato = 10, float elasticity = 1)
        {
            int n = Mathf.Max(2, (int)(vibrato * duration));
            return DOTween.Offset(target, () => target.localScale, v => target.localScale = v, duration, f =>
            {
                float w = Mathf.Sin(f * n * Mathf.PI) * (1f - f);
                return punch * (w < 0 ? w * elasticity : w);
            });
        }
    }

    public static class ShortcutExtensions46
    {
        public static Tweener DOFade(this CanvasGroup target, float endValue, float duration) =>
            DOTween.FloatTween(target, () => target.alpha, a => target.alpha = a, endValue, duration);

        public static Tweener DOFade(this Graphic target, float endValue, float duration) =>
            DOTween.FloatTween(target, () => target.color.a, a => { Color c = target.color; c.a = a; target.color = c; }, endValue, duration);

        public static Tweener DOColor(this Graphic target, Color endValue, float duration) =>
            DOTween.ColorTween(target, () => target.color, c => target.color = c, endValue, duration);

        public static Tweener DOFillAmount(this Image target, float endValue, float duration) =>
            DOTween.FloatTween(target, () => target.fillAmount, f => target.fillAmount = f, endValue, duration);

        public static Tweener DOAnchorPosX(this RectTransform target, float endValue, float duration, bool snapping = false) =>
            DOTween.FloatTween(target, () => target.anchoredPosition.x, x => target.anchoredPosition = new Vector2(x, target.anchoredPosition.y), endValue, duration);
    }
}
