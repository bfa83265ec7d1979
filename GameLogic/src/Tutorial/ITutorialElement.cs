/*
 * Contract for a tutorial target: GameObject, canvas position, click event, hole or default
 * material.
 */
using System;
using UnityEngine;

namespace Tutorial
{
	public interface ITutorialElement
	{
		GameObject GameObject { get; }
		Vector2 PositionInCanvas { get; }

		event Action OnClick;

		void SetHoleMaterial();
		void SetDefaultMaterial();
	}
}
