/*
 * Moves a tutorial arrow. It can be placed on a target while keeping its own rotation, or at a
 * position with a z rotation in degrees and an optional upward offset. Reset puts it at the
 * origin, unrotated, and visibility toggles only the child arrow object.
 */
using UnityEngine;

namespace Tutorial {
    public class TutorArrow : MonoBehaviour
    {
        RectTransform _transform;
        [SerializeField] GameObject _arrow;

        /// <summary>
        /// Looks up the RectTransform on first access and caches it.
        /// </summary>
        public RectTransform RectTransform => _transform ? _transform : _transform = GetComponent<RectTransform>();

        public void SetTarget(RectTransform target){
            RectTransform.SetPositionAndRotation (target.position, RectTransform.rotation);
        }
        public void SetVisible(bool visible){
            _arrow.SetActive(visible);
        }
        public void SetPositionAndRotation(Vector2 position, float angle){
            RectTransform.SetPositionAndRotation(position, Quaternion.Euler(new Vector3(0, 0, angle)));
        }
        /// <summary>
        /// For example, position (100, 50) with an offset of 20 places the arrow at (100, 70).
        /// </summary>
        public void SetPositionAndRotation(Vector2 position, float angle, float posYOffset){
            SetPositionAndRotation(new Vector2(position.x, position.y + posYOffset), angle);
        }
        public void Reset(){
            SetPositionAndRotation(Vector2.zero, 0);
        }
    }
}
