/*
 * Drives a shader bar value and an "n/max" text, both tweened over one second whenever Value or
 * MaxValue changes.
 */
using DG.Tweening;
using UnityEngine;
using TMPro;

namespace RensaNix.CatRun.UI.Widget
{
    public class CustomProgressBar : MonoBehaviour
    {
        private const string _barProperty = "_line";

        private Material _material;
        private TextMeshProUGUI _textHp;

        private int _maxValue = 100;
        private int _value = 100;

        public int MaxValue
        {
            get { return _maxValue; }
            set
            {
                _maxValue = value;
                // Reassigning Value re-clamps it to the new maximum and redraws: lowering MaxValue
                // from 100 to 50 with Value 80 sets Value to 50.
                Value = Value; //Update Bar Value
            }
        }

        public int Value
        {
            get { return _value; }
            set
            {
                int lastValue = _value;
                _value = Mathf.Clamp(value, 0, MaxValue);
                UpdateBar(lastValue , _value);
            }
        }

        private void Awake()
        {
            _material = GetComponent<MeshRenderer>().material;
            _textHp = GetComponentInChildren<TextMeshProUGUI>();
        }

        private void UpdateBar(int lastValue, int currentValue)
        {
            // The 1f factor keeps the division in floating point, so 30 of 100 gives 0.3 rather
            // than 0.
            float percentValue = 1f * Value / MaxValue;
            // A local copy lets the text tween count from the old value to the new one, for
            // example from 100/100 down to 60/100.
            int storeValue = lastValue;

            DOTween.To(() => _material.GetFloat(_barProperty),
                (value) => _material.SetFloat(_barProperty, value),
                percentValue, 1.0f);

            DOTween.To(() => storeValue,
                (newValue) =>
                {
                    _textHp.text = string.Format("{0}/{1}", newValue, MaxValue);
                    storeValue = newValue;
                }, Value, 1.0f);
        }
    }
}
