// A small working replacement for the LeanTween calls that src/Menu.cs makes: move and alpha of an LTRect,
// with setEase and setDelay, advanced by the player once a frame.
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The stub has only these three eases, while real LeanTween offers many more ease types.
/// </summary>
public enum LeanTweenType { linear, easeOutQuad, easeOutBounce }

public class LTRect
{
    public Rect rect;
    public float alpha = 1;
    public LTRect (float x, float y, float width, float height) { rect = new Rect(x, y, width, height); }
}

public class LTDescr
{
    internal LTRect ltRect;
    internal bool isMove, started;
    internal Vector2 from, to;
    internal float start = Time.time, time;
    LeanTweenType ease;

    public LTDescr setEase (LeanTweenType easeType) { ease = easeType; return this; }

    public LTDescr setDelay (float delay) { start += delay; return this; }

    // Sets the value for this frame; true once the tween is over.
    internal bool Update ()
    {
        if (Time.time < start - 0.001f)
            return false;
        if (!started)
            from = isMove ? new Vector2(ltRect.rect.x, ltRect.rect.y) : new Vector2(ltRect.alpha, 0);
        started = true;
        float p = Math.Min(1, (Time.time - start) / time);
        float e = ease == LeanTweenType.easeOutQuad ? p * (2 - p) : ease == LeanTweenType.easeOutBounce ? Bounce(p) : p;
        var value = new Vector2(from.x + (to.x - from.x) * e, from.y + (to.y - from.y) * e);
        if (isMove)
        {
            ltRect.rect.x = value.x;
            ltRect.rect.y = value.y;
        }
        else
            ltRect.alpha = value.x;
        return p >= 1;
    }

    static float Bounce (float p) =>
        p < 1 / 2.75f ? 7.5625f * p * p :
        p < 2 / 2.75f ? 7.5625f * (p -= 1.5f / 2.75f) * p + 0.75f :
        p < 2.5f / 2.75f ? 7.5625f * (p -= 2.25f / 2.75f) * p + 0.9375f :
        7.5625f * (p -= 2.625f / 2.75f) * p + 0.984375f;
}

public static class LeanTween
{
    static readonly List<LTDescr> tweens = new List<LTDescr>();

    public static LTDescr move (LTRect ltRect, Vector2 to, float time) => Add(new LTDescr { ltRect = ltRect, isMove = true, to = to, time = time });

    public static LTDescr alpha (LTRect ltRect, float to, float time) => Add(new LTDescr { ltRect = ltRect, to = new Vector2(to, 0), time = time });

    static LTDescr Add (LTDescr tween)
    {
        tweens.Add(tween);
        return tween;
    }

    /// <summary>
    /// Here tweens advance only when the player calls this once a frame, while real LeanTween runs
    /// its own per-frame update loop.
    /// </summary>
    public static void update () => tweens.RemoveAll(tween => tween.Update());
}
