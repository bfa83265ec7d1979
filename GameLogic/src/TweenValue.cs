/*
 * Moves a double toward a target at constant speed over _duration seconds. The change event fires
 * each frame and once more with the exact target. Setting Value jumps at once and notifies.
 */
using System;
using System.Collections;
using UnityEngine;
using UnityEngine.Events;

public class TweenValue : MonoBehaviour
{
    [SerializeField] private TweenValueEvent _onValueChanged;
    [SerializeField] private float _duration = 1.5f;

    [Serializable]
    public class TweenValueEvent : UnityEvent<double> { }

    private double _value;
    private double _to;
    private double _speed;
    private int _speedSign;

    public TweenValueEvent OnValueChanged { get { return _onValueChanged; } }
    public double Value
    {
        get
        {
            return _value;
        }
        set 
        { 
            _value = value;
            _onValueChanged.Invoke(_value);
        }
    }

    public bool StartTween(double to)
    {
        if (!MathExtensions.IsEqualByEpsilon(_value, to))
        {
            _to = to;
            // Speed covers the whole distance in _duration: from 0 to 30 over 1.5 seconds gives 20
            // per second.
            _speed = (to - _value) / _duration;
            _speedSign = Math.Sign(_speed);
            StopAllCoroutines();
            StartCoroutine(LerpToValue());
            return true;
        }
        return false;
    }

    public bool StartTween(double from, double to)
    {
        _value = from;
        // When from already equals to, no coroutine runs, so listeners get the value once here.
        if(!StartTween(to))
        {
            _onValueChanged.Invoke(_value);
            return false;
        }
        return true;
	}

    IEnumerator LerpToValue()
    {
        // Multiplying by the sign lets one test serve both directions: when falling, -value < -to
        // holds while the value is above the target.
        while (_value * _speedSign < _to * _speedSign)
        {
            _onValueChanged.Invoke(_value);
            yield return null;
            _value += Time.deltaTime * _speed;
        }
        // Any overshoot on the last frame is replaced by the exact target through the notifying
        // setter.
        Value = _to;
    }
}
