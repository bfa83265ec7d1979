using UnityEngine;
using UnityEngine.EventSystems;

namespace Tutorial
{
    //This TutorialElement can be used with 3D UI elements like football player on this screen
    //the main problem with such objects is that they are drawing with a CityCamera 
    //means that we should first convert 3D CityScene object position into UI Camera space to see it in a canvas
    [AddComponentMenu("Tutorial/3D Element")]
    public class Tutorial3DElement : TutorialElement
    {
        const string CITY_CAMERA_TAG = "CityCamera";

        public override Vector2 PositionInCanvas
        {
            get
            {
                // Returns zero when no camera carries the tag, so the element then points at the
                // canvas origin.
                GameObject cityCameraGo = GameObject.FindGameObjectWithTag(CITY_CAMERA_TAG);
                if(!cityCameraGo)
                    return Vector2.zero;
                Camera cityCamera = cityCameraGo.GetComponent<Camera>();

                Vector2 posInCanvas;
                Vector2 screenPoint = cityCamera.WorldToScreenPoint(transform.position);
                // Camera.main is passed as the canvas camera; the tutorial canvas must be rendered
                // by it for the conversion to match.
                RectTransformUtility.ScreenPointToLocalPointInRectangle(
                    Game.TutorController.Canvas.GetComponent<RectTransform>(),
                    screenPoint,
                    Camera.main,
                    out posInCanvas
                );
                Debug.Log($"[TutorialElement] pos in canvas {posInCanvas} screen poin {screenPoint}");
                return posInCanvas;
            }
        }

        public override void SetHoleMaterial()
        {
            Debug.Log("[Tutorial3DElement] not yet implemented SetHoleMaterial method!");
        }

        public override void SetDefaultMaterial()
        {
            Debug.Log("[Tutorial3DElement] not yet implemented SetDefaultMaterial method!");
        }
    }
}
