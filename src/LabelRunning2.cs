/*
 * Shows an int on a Text, either at once or by rolling to it: ToValue starts an iTween value tween
 * from the shown number that feeds OnValueUpdate each frame and calls OnValueComplete at the end,
 * plus a scale-up of the label. Completion snaps to target, scales back to DefaultScale and fires
 * onFinished. StopTween, which SetValue and ToValue both call first, cancels the tweens on both
 * objects and restores the scale.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// A number label that rolls from the value it shows to a new one, scaled up while it rolls.
/// </summary>
public class LabelRunning2 : MonoBehaviour
{
    public delegate void onLuaFuncDelegate();

    public onLuaFuncDelegate onFinished;
    public float RunTime = 1f;
    public iTween.EaseType EaseType = iTween.EaseType.linear;
    public float RunningScale = 1.2f;
    public float ScaleTime = 0.1f;
    public Text TargetLabel;
    public float DefaultScale = 1f;
    // The value shown, and the one the roll ends on.
    private int shown;
    private int target;

    public void SetValue(int v)
    {
        StopTween();
        target = v;
        OnValueUpdate(v);
    }

    public void ToValue(int v)
    {
        StopTween();
        target = v;
        iTween.ValueTo(gameObject, iTween.Hash("from", (float)shown, "to", (float)v, "time", RunTime, "easetype", EaseType,
            "onupdate", "OnValueUpdate", "oncomplete", "OnValueComplete"));
        iTween.ScaleTo(TargetLabel.gameObject, iTween.Hash("scale", new Vector3(RunningScale, RunningScale, 1f), "time", ScaleTime));
    }

    public void OnValueUpdate(float v)
    {
        // The cast truncates, so a tween value of 47.9 shows 47; OnValueComplete therefore
        // re-applies target so the roll lands exactly on it.
        shown = (int)v;
        TargetLabel.text = shown.ToString();
    }

    private void OnValueComplete()
    {
        OnValueUpdate(target);
        iTween.ScaleTo(TargetLabel.gameObject, iTween.Hash("scale", new Vector3(DefaultScale, DefaultScale, 1f), "time", ScaleTime));
        if (onFinished != null)
        {
            onFinished();
        }
    }

    public void StopTween()
    {
        iTween.Stop(gameObject);
        iTween.Stop(TargetLabel.gameObject);
        TargetLabel.transform.localScale = new Vector3(DefaultScale, DefaultScale, 1f);
    }

    public void Reset()
    {
        SetValue(0);
    }
}
