/*
 * Stretches, rotates and centres an Image so it runs as a line between two RectTransforms.
 * SetPoints shows the line and lays it out once; Reset clears both ends and hides it.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Tutorial
{
	public class TutorialUILine : MonoBehaviour
	{
		[SerializeField] RectTransform _startRectTransform;
		[SerializeField] RectTransform _endRectTransform;

		RectTransform _lineRectTr;

		public RectTransform LineRectTr => _lineRectTr ?? (_lineRectTr = GetComponent<RectTransform>());


		public void SetPoints(RectTransform start, RectTransform end)
		{
			_startRectTransform = start;
			_endRectTransform = end;

			GetComponent<Image>().enabled = true;
			UpdateLine();
		}


		public void Reset()
		{
			_startRectTransform = _endRectTransform = null;
			GetComponent<Image>().enabled = false;
		}


		void UpdateLine()
		{
			if (!_startRectTransform || !_endRectTransform)
			{
				Debug.LogWarning("Cant update line position and rotation!");
				return;
			}

			var parent = GetComponentInParent<Canvas>();
			// Dividing by the canvas's x scale turns the world distance into the line's local
			// width; 200 world units on a canvas scaled 0.5 gives 400.
			var distance = Vector3.Distance(_startRectTransform.position, _endRectTransform.position) * (1 / parent.transform.localScale.x);
			// Vector2.Angle is unsigned (0 to 180), so the sign comes from whether the end is
			// above the start.
			var angle = Vector2.Angle(Vector2.right, _endRectTransform.position - _startRectTransform.position);

			LineRectTr.SetSizeWithCurrentAnchors(RectTransform.Axis.Horizontal, distance);
			LineRectTr.rotation = Quaternion.Euler(new Vector3(0, 0, angle * (_endRectTransform.position.y > _startRectTransform.position.y ? 1 : -1)));
			// The line's pivot goes to the midpoint, so with a centred pivot the line reaches both
			// points.
			LineRectTr.position = Vector3.Lerp(_startRectTransform.position, _endRectTransform.position, 0.5f);
		}
	}
}
