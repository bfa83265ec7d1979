/*
 * Spawns tap effects where a pointer press hits an object on a chosen layer, reusing finished
 * effects from a queue. Awake registers the spawner as Game.TapundelSpawner.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using System.Collections.Generic;

public class TapundelSpawner : MonoBehaviour
{
	[SerializeField]
	private TapundelObject _prefab;
	[SerializeField]
	private RectTransform _transform;
	[SerializeField]
	private Canvas _canvas;
	[SerializeField]
	private LayerMask _showLayers;

	/// <summary>
	/// Finished effects re-enqueue themselves through the Animate callback. A new one is
	/// instantiated only when the queue is empty.
	/// </summary>
	private Queue<TapundelObject> _tapundels = new Queue<TapundelObject>();

	private void Awake()
	{
		Game.TapundelSpawner = this;
	}

	public void Spawn( PointerEventData eventData )
	{
		bool spawn = false;
		List<RaycastResult> allRaycastResult = new List<RaycastResult>();
		// Any raycast hit on a layer in _showLayers triggers a spawn, not only the topmost hit.
		EventSystem.current.RaycastAll( eventData, allRaycastResult );
		foreach( var result in allRaycastResult )
		{
			if( _showLayers.ContainsLayer( result.gameObject.layer ) )
			{
				spawn = true;
				break;
			}
		}

		if( !spawn )
			return;

		TapundelObject t = null;
		if( _tapundels.Count > 0 )
			t = _tapundels.Dequeue();
		else
			t = GameObject.Instantiate( _prefab, _transform );

		Vector2 pos;
		// The press position, where the press began, is converted into the spawner rect's local
		// space with the canvas camera, then TransformPoint returns it to world space for Animate.
		RectTransformUtility.ScreenPointToLocalPointInRectangle( _transform, eventData.pressPosition, _canvas.worldCamera, out pos );
		t.Animate( _transform.TransformPoint( pos ), i => _tapundels.Enqueue( i ) );
	}
}
