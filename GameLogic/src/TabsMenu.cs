/*
 * Runs a tabbed menu. Selecting a tab slides a highlight background to the tab's button, asks
 * ScrollMenuTransitionController to scroll to the matching content, and raises selection events.
 * Buttons and Contents are parallel arrays indexed by tab. SelectMenu changes tabs from code by
 * turning on the button's toggle and storing the instant flag in _instantMove, which OnSelectTab
 * uses once and then resets. ResizeItems lays the contents out again at a new width.
 */
using System;
using UnityEngine;
using DG.Tweening;

public class TabsMenu : MonoBehaviour
{
    [SerializeField]
    private ScrollMenuTransitionController _scrollTransitionController;

    [SerializeField]
    private RectTransform _movingSelectedBg;

    public MenuTabButton[] Buttons;
    public RectTransform[] Contents;
    private RectTransform _currentContent;
    /// <summary>
    /// Set by SelectMenu and used only by the next OnSelectTab, which then sets it back to false.
    /// </summary>
    private bool _instantMove = false;
    [SerializeField]
    private float _tweenDuration = 1f;

    public int CurrentIndex
    {
    	get;
    	private set;
    }

    public void Awake()
    {
        _currentContent = Contents[0];
        // The controller measures spacing from Contents[0] and Contents[1], so at least two
        // contents are needed.
        _scrollTransitionController.SetContentObjects( Contents, OnTransitionComplete, _tweenDuration );
    }

    public void ResizeItems( float sizeX )
    {
    	// Only the first content's width is compared, and nothing happens if it already matches.
    	if( Contents[0].sizeDelta.x != sizeX )
        {
            MoveSelectedBgToButton( Buttons[CurrentIndex], true );
            for( int i = 0; i < Contents.Length; i++ )
            {
            	Contents[i].sizeDelta = new Vector2( sizeX, Contents[i].sizeDelta.y );
                // Items are placed edge to edge, each centred in its slot. For example, sizeX 400
                // gives x values of 200, 600 and 1000. Sibling order is reset to array order
                // before the controller re-jumps to the selected item.
                Contents[i].anchoredPosition = new Vector2( sizeX * i + sizeX / 2, Contents[i].anchoredPosition.y );
                Contents[i].SetSiblingIndex( i );
            }

            _scrollTransitionController.OnResizeItems();
        }
    }

    public void OnSelectTab( int index )
    {
        CurrentIndex = index;
        MoveSelectedBgToButton( Buttons[index], _instantMove );
        _scrollTransitionController.MoveToObject( Contents[index], _instantMove );
        _instantMove = false;

        _currentContent = Contents[index];
        OnContentSelected.InvokeSafe( _currentContent.gameObject );
        OnSelectContentTab.InvokeSafe( index );
    }

    public void SelectMenu( int index, bool instant = true )
    {
        // If the toggle is already on, nothing changes, so CurrentIndex and _instantMove keep
        // their old values.
        if( !Buttons[index].Toggle.isOn )
        {
            CurrentIndex = index;
            _instantMove = instant;
            Buttons[index].Toggle.isOn = true;
        }
    }

    private void MoveSelectedBgToButton( MenuTabButton menuButton, bool instant )
    {
        if( instant )
        {
            _movingSelectedBg.position = menuButton.bgRect.position;
            _movingSelectedBg.sizeDelta = new Vector2( menuButton.bgRect.rect.width, menuButton.bgRect.rect.height );
        }
        else
        {
            // The animated path moves only X and always takes 1 second, not _tweenDuration; the
            // instant path copies the full position.
            _movingSelectedBg.DOKill();
            _movingSelectedBg.DOMoveX( menuButton.bgRect.position.x, 1 ).SetEase( Ease.OutQuart );
            _movingSelectedBg.DOSizeDelta( new Vector2( menuButton.bgRect.rect.width, menuButton.bgRect.rect.height ), 1 ).SetEase( Ease.OutQuart ); 
        }
    }

    void OnTransitionComplete()
    {
        // Fires when the controller's scroll tween completes, so it is raised only after animated
        // moves.
        OnTabMoveComplete.InvokeSafe( _currentContent.gameObject );
    }

    public event Action<GameObject> OnContentSelected;
    public event Action<int> OnSelectContentTab;
    public event Action<GameObject> OnTabMoveComplete;
}
