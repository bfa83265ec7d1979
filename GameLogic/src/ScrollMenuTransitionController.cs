/*
 * Slides a panel sideways so one of several evenly spaced content rects is in view, either
 * instantly or with a DOTween animation. Spacing is measured from the first two items, and the
 * panel's offset is counted in whole steps. Moving to an item that is not next to the current one
 * first moves that item, both its position and its sibling index, right beside the current one, so
 * every move scrolls exactly one step. SetContentObjects must run before MoveToObject.
 */
using System;
using UnityEngine;
using DG.Tweening;

public class ScrollMenuTransitionController : MonoBehaviour
{
	[SerializeField]
	private RectTransform _panel;

	private RectTransform[] _contentObjects;

	/// <summary>
	/// Distance between the first two items. Needs at least two content objects, otherwise
	/// OnResizeItems cannot index them.
	/// </summary>
	private float _deltaDistance;
	/// <summary>
	/// Steps the panel has scrolled from the origin. It keeps growing or shrinking with each move,
	/// because items are repositioned to follow the panel.
	/// </summary>
	private int _currentScrollOffset;
	/// <summary>
	/// Sibling index under _panel of the visible item. It is tracked apart from the array index
	/// because moves rearrange sibling order.
	/// </summary>
	private int _currentObjSiblingIndex;
	private int _currentObjArrayIndex;
	private float _tweenDuration = 1f;
	private TweenCallback _onMoveComplete;

	public void SetContentObjects(RectTransform[] contentObjects, TweenCallback OnMoveComplete, float tweenDuration = 1)
	{
		_contentObjects = contentObjects;
		_onMoveComplete = OnMoveComplete;
		_tweenDuration = tweenDuration;
		_currentObjArrayIndex = 0;

		OnResizeItems();
	}

	public void OnResizeItems()
	{
		// For example, items at x 300 and 900 give a spacing of 600.
		_deltaDistance = Mathf.Abs( _contentObjects[1].anchoredPosition.x - _contentObjects[0].anchoredPosition.x );

		_panel.anchoredPosition = Vector2.zero;
		_currentScrollOffset = 0; 
		_currentObjSiblingIndex = 0;
		// The panel resets to the origin showing item 0, then jumps instantly to the selected
		// item. The index is cleared first because MoveToObject measures the move from
		// _currentObjArrayIndex.
		if( _currentObjArrayIndex != 0 )
		{
			int t = _currentObjArrayIndex;
			_currentObjArrayIndex = 0;
			MoveToObject( _contentObjects[t], true );
		}
	}

	public void MoveToObject( RectTransform to, bool instantly )
	{
		int toSiblingIndex = to.GetSiblingIndex();
		// A target at the current sibling index does nothing. The error is logged only for
		// animated requests.
		if( toSiblingIndex == _currentObjSiblingIndex )
		{
			if( !instantly )
				Debug.LogError( "MoveToObject error - objects are same" );
			return;
		}

		int toArrayIndex = Array.IndexOf( _contentObjects, to );

		// Direction comes from array order, not sibling order.
		if( _currentObjArrayIndex < toArrayIndex ) // Move forwards
		{
			// Example: current sibling 0 at x 0, spacing 600, target at sibling 3. The item at
			// sibling 1 is pushed to x 1200, and the target moves to sibling 1 at x 600, so one
			// step reveals it.
			if( toSiblingIndex != _currentObjSiblingIndex + 1 )
			{
				( _panel.GetChild( _currentObjSiblingIndex + 1 ) as RectTransform ).anchoredPosition = _contentObjects[_currentObjArrayIndex].anchoredPosition + Vector2.right * _deltaDistance * 2;

				to.SetSiblingIndex( _currentObjSiblingIndex + ( toSiblingIndex > _currentObjSiblingIndex ? 1 : 0 ) );

				to.anchoredPosition = _contentObjects[_currentObjArrayIndex].anchoredPosition + Vector2.right * _deltaDistance;
			}

			// If the target came from a lower sibling index, removing it shifts the current item
			// down one, so the target takes the old current index and the counter stays the same.
			if( toSiblingIndex > _currentObjSiblingIndex )
				_currentObjSiblingIndex++;

			_currentScrollOffset++;
		}
		else // Move backwards
		{
			if( toSiblingIndex != _currentObjSiblingIndex - 1 )
			{
				( _panel.GetChild( _currentObjSiblingIndex - 1 ) as RectTransform ).anchoredPosition = _contentObjects[_currentObjArrayIndex].anchoredPosition - Vector2.right * _deltaDistance * 2;

				to.SetSiblingIndex( _currentObjSiblingIndex - ( toSiblingIndex < _currentObjSiblingIndex ? 1 : 0 ) );

				to.anchoredPosition = _contentObjects[_currentObjArrayIndex].anchoredPosition - Vector2.right * _deltaDistance;
			}

			if( toSiblingIndex < _currentObjSiblingIndex )
				_currentObjSiblingIndex--;

			_currentScrollOffset--;
		}

		_currentObjArrayIndex = toArrayIndex;
		// The panel's x is minus offset times spacing; for example, offset 2 with spacing 600
		// gives -1200. The animated path kills running panel tweens first and calls
		// _onMoveComplete at the end.
		if( instantly )
			_panel.anchoredPosition = new Vector2( _currentScrollOffset * -_deltaDistance, _panel.anchoredPosition.y );
		else
		{
			_panel.DOKill();
			_panel.DOAnchorPosX( _currentScrollOffset * -_deltaDistance, _tweenDuration ).SetEase( Ease.OutQuart ).OnComplete( _onMoveComplete );
		}
	}
}
