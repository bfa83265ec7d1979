using UnityEngine;

public class AnimationEventDummyReciver : MonoBehaviour {


	/// <summary>
	/// Left empty on purpose so the textPopup animation event finds a receiver.
	/// </summary>
	public void OnTextPopupAnimationEvent()
	{
		//empty function
		//just for action in textPopup.animator
	}
}
