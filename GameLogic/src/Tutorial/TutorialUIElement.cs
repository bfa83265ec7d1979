/*
 * Tutorial element for a UI graphic. It puts its object on the base layer at Start, reports its
 * position pixel-aligned within the tutorial controller's canvas, and switches the graphic's
 * material between the foreground material from the asset manager and the default.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Tutorial
{
	[RequireComponent(typeof(RectTransform))]
	[RequireComponent(typeof(Graphic))] 
	[AddComponentMenu("Tutorial/UI Element")]
	public class TutorialUIElement : TutorialElement
	{
		RectTransform _rectTransform;
		Graphic _curGraphic;

		protected RectTransform RectTransform => _rectTransform ?? (_rectTransform = GetComponent<RectTransform>());

		protected Graphic CurGraphic => _curGraphic ?? (_curGraphic = GetComponent<Graphic>());


		public override Vector2 PositionInCanvas => RectTransformUtility.PixelAdjustPoint(RectTransform.position, Game.TutorController.GetComponent<RectTransform>(), Game.TutorController.Canvas);


		protected override void Start()
		{
			gameObject.layer = LayerMask.NameToLayer(_baseLayerName);
		}


		public override void SetHoleMaterial()
		{
			var material = Game.AssetsManager.GetResource<Material>(ResourceNames.ForegroundMaterial);
			CurGraphic.material = material;
		}


		public override void SetDefaultMaterial()
		{
			if (CurGraphic == null)
			{
				return;
			}
			// A null material makes the Graphic fall back to its default material.
			CurGraphic.material = null;
		}
	}
}
