/*
 * Tracks an indicator inside a scroll view. The first time its vertical position falls within the
 * scroll area, it reports the player's state to NewPlayerIndicatorController. After that, when it
 * leaves the area, it hides itself and reports again.
 */
using GameLogic;
using UnityEngine;
using UnityEngine.UI;

public class NewPlayerIndicator:MonoBehaviour
{
    public Player Player {
        get; 
        set;
    }

    private RectTransform scrollRectTransform;
    /// <summary>
    /// Set on first sighting and never reset, so the first report happens once per instance.
    /// </summary>
    private bool isWasVisible = false;
    
    void Start()
    {
        var scrollRect = this.transform.GetComponentInParent<ScrollRect>();
        if (scrollRect != null)
        {
            scrollRectTransform = scrollRect.transform as RectTransform;
        }
        else
        {
            // Without an enclosing ScrollRect there is no area to test against, so the indicator
            // hides at start.
            gameObject.SetActive(false);
        }    
    }
    
    void OnDisable()
    {
        gameObject.SetActive(false);
    }

    void Update()
    {
        if (!isWasVisible)
        {
            if (RectTransformUtility.RectangleContainsScreenPoint( scrollRectTransform, new Vector2(0, transform.position.y) ))
            {
                isWasVisible = true;
                NewPlayerIndicatorController.SetNewPlayerIndicatorState(Player, true);
            }
            
        }
        if (isWasVisible)
        {
            if (!RectTransformUtility.RectangleContainsScreenPoint( scrollRectTransform, new Vector2(0, transform.position.y) ))
            {
                gameObject.SetActive(false);
                NewPlayerIndicatorController.SetNewPlayerIndicatorState(Player, true);
            }            
        }
  
    }
}
