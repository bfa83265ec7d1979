using UnityEngine;

namespace Selravex.UI
{
    /// <summary>
    /// Moves its object's local position towards a target, a share of the way each frame, until it
    /// is within the precision; it then stands exactly on the target.
    /// </summary>
    public class SelravexUITween : MonoBehaviour
    {
        [SerializeField] private float _speed = 10f;

        private Vector3 _target;
        private float _precision;

        public bool IsTweening { get; private set; }

        public void TweenToTarget(Vector3 target, float precision)
        {
            _target = target;
            _precision = precision;
            IsTweening = true;
        }

        private void Update()
        {
            if (!IsTweening) return;

            Vector3 position = Vector3.Lerp(transform.localPosition, _target, Mathf.Clamp01(_speed * Time.deltaTime));
            if ((position - _target).magnitude <= _precision)
            {
                position = _target;
                IsTweening = false;
            }
            transform.localPosition = position;
        }
    }
}
