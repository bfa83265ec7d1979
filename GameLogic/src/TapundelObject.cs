/*
 * Plays one tap-feedback effect. It shows the object at a position and tweens its size and image
 * colour over _lifeTime. When the animation ends it hides itself and passes itself to the
 * callback.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class TapundelObject : MonoBehaviour
{
	[SerializeField]
	private RectTransform _transform;
	[SerializeField]
	private GameObject _go;
	[SerializeField]
	private Image _image;

	[SerializeField]
	private float _lifeTime;

	[SerializeField]
	private Vector2 _fromSize;
	[SerializeField]
	private Vector2 _toSize;

	[SerializeField]
	private Color _fromColor;
	[SerializeField]
	private Color _toColor;

	[SerializeField]
	private Ease _sizeEase;
	[SerializeField]
	private Ease _colorEase;

	private Action<TapundelObject> _onEnd;

	public void Animate( Vector2 pos, Action<TapundelObject> onEnd )
	{
		_onEnd = onEnd;

		_go.SetActive( true );
		_transform.position = pos;
		_transform.sizeDelta = _fromSize;
		_transform.DOSizeDelta( _toSize, _lifeTime ).SetEase( _sizeEase );
		_image.color = _fromColor;
		// Only the colour tween carries the completion hook, but both tweens share _lifeTime, so
		// they end together whatever their eases.
		_image.DOColor( _toColor, _lifeTime ).SetEase( _colorEase ).OnComplete( OnAnimationEnd );
	}

	private void OnAnimationEnd()
	{
		_go.SetActive( false );
		_onEnd.InvokeSafe( this );
		// Cleared after the call, so the callback runs once per Animate.
		_onEnd = null;
	}

	/// <summary>
	/// Inspector context-menu entry that replays the effect at the current position with no
	/// callback.
	/// </summary>
	[ContextMenu( "Animate" )]
	private void Animate()
	{
		Animate( _transform.position, null );
	}
}
