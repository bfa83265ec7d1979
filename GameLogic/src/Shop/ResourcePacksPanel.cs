/*
 * Looping horizontal carousel of three resource pack groups (pro points, money, xp) that comes to
 * rest centered on one group. Dragging past a threshold jumps to the neighbor, releasing snaps to
 * the nearest group, and taps lerp to a chosen group in a coroutine. UpdatePositionWithLimit keeps
 * the loop endless by moving the edge child to the other end and shifting the content by one group
 * step; it also refreshes the distance-based alpha. All step and limit math uses the money group's
 * width for every group.
 */
using System.Collections;
using System.Collections.Generic;
using selrizo;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace Shop
{
    [RequireComponent(typeof(ScrollRect))]
    public class ResourcePacksPanel : MonoBehaviour, IBeginDragHandler, IDragHandler, IEndDragHandler
    {
        [SerializeField]
        private HorizontalLayoutGroup _contentGroup;

        [SerializeField] 
        private ResourcePackGroup _proPacks;
        [SerializeField] 
        private ResourcePackGroup _moneyPacks;
        [SerializeField] 
        private ResourcePackGroup _xpPacks;

        [SerializeField] 
        private float _speedMultiplierAfterDrag = 5;
        [SerializeField] 
        private float _speedMultiplierAfterTap = 5;
        [SerializeField] 
        private float _groupAlphaFactor = 0.75f;
        [SerializeField] 
        private float _autoSelectWidthFactor = 0.5f;

        private ScrollRect _scrollRect;
        private List<ResourcePackGroup> _resourcePacks;
        private ResourcePackGroup _selectedPackGroup;
        
        /// <summary>
        /// Content x beyond which a child is moved to the other end; set in Init after the layout
        /// is rebuilt.
        /// </summary>
        private float _positionLimit;
        /// <summary>
        /// One group step, group width plus layout spacing, used for wrap shifts and for alpha
        /// falloff.
        /// </summary>
        private float _positionChange;
        /// <summary>
        /// Offset of the selected group from center that triggers auto-selection during a drag.
        /// </summary>
        private float _autoSelectLimit;
        
        private const float LERP_POSITION_TOLERANCE = 0.01f;


        private void Awake()
        {
            _scrollRect = GetComponent<ScrollRect>();
            

            // This order defines neighbors for drag selection, wrapping from last to first.
            _resourcePacks = new List<ResourcePackGroup>() { _proPacks, _moneyPacks, _xpPacks };
            
            _positionChange = (_moneyPacks.transform as RectTransform).sizeDelta.x + _contentGroup.spacing;
            _autoSelectLimit = (_moneyPacks.transform as RectTransform).sizeDelta.x * _autoSelectWidthFactor;
        }

        public void Init(ResourceType resType)
        {
            var proIndex = 0;
            var moneyIndex = 0;
            var xpIndex = 0;
            // Params fill each group's tiles in the order they appear for that type. A type must
            // therefore have no more params than its group has PackItems; types other than these
            // three are skipped.
            foreach (var resourcePack in Game.Parameters.ResourcePacksParameters.ResourcePacks)
            {   
                switch (resourcePack.ResourceType)
                {
                    case ResourceType.ProPoints: 
                        _proPacks.PackItems[proIndex].Init(resourcePack);
                        proIndex++; 
                        break;
                    case ResourceType.Money: 
                        _moneyPacks.PackItems[moneyIndex].Init(resourcePack);
                        moneyIndex++; 
                        break;
                    case ResourceType.Xp: 
                        _xpPacks.PackItems[xpIndex].Init(resourcePack);
                        xpIndex++; 
                        break;
                }   
            }
            
            LayoutRebuilder.ForceRebuildLayoutImmediate(_scrollRect.content);
            
            // Half the content width minus one group and half a gap. For example, content 1240,
            // group 400 and spacing 20 give 620 - 400 - 10 = 210.
            _positionLimit = _scrollRect.content.sizeDelta.x / 2 - (_moneyPacks.transform as RectTransform).sizeDelta.x - _contentGroup.spacing / 2;
            
            SelectGroup(resType, true);
        }

        #region Drag
        public void OnBeginDrag(PointerEventData eventData)
        {
            _autoSelectLimit = (_moneyPacks.transform as RectTransform).sizeDelta.x * _autoSelectWidthFactor;
            
            StopAllCoroutines();
        }

        public void OnDrag(PointerEventData eventData)
        {
            if (!_scrollRect.horizontal)
            {
                return;
            }
            
            // The selected group's distance from center; it is zero when the content sits at minus
            // the group's x.
            var currentPosition = _scrollRect.content.localPosition.x + _selectedPackGroup.transform.localPosition.x;
            if (Mathf.Abs(currentPosition) > _autoSelectLimit)
            {
                // Turning horizontal scrolling off ends dragging for this gesture: OnDrag returns
                // early, and OnEndDrag turns scrolling back on.
                _scrollRect.horizontal = false;
                
                var targetIndex = _resourcePacks.IndexOf(_selectedPackGroup);
                // Content moved right means the previous group comes into view. Indexes wrap, so
                // from index 0 the target is index 2.
                if (currentPosition > _autoSelectLimit)
                {
                    targetIndex = targetIndex == 0 ? _resourcePacks.Count - 1 : targetIndex - 1;
                }
                else
                {
                    targetIndex = targetIndex == _resourcePacks.Count - 1 ? 0 : targetIndex + 1;
                }
                
                SelectGroup(_resourcePacks[targetIndex], _speedMultiplierAfterDrag);
            }
            else
            {
                // Below the threshold the content follows the finger with wrap-around; the
                // returned target is unused because a drag event is passed.
                UpdatePositionWithLimit(eventData, Vector3.zero);
            }
        }

        public void OnEndDrag(PointerEventData eventData)
        {
            // An auto-select already started its lerp, so release only restores scrolling.
            if (!_scrollRect.horizontal)
            {
                _scrollRect.horizontal = true;
            }
            else
            {
                ResourcePackGroup targetPack = null;
                var targetDistance = float.MaxValue;
                float distance;
                
                for (var i = 0; i < _resourcePacks.Count; i++)
                {
                    // Picks the group whose center is closest to the viewport center; on a tie the
                    // earlier group in the list wins.
                    distance = Mathf.Abs(_resourcePacks[i].transform.localPosition.x + _scrollRect.content.localPosition.x);
                    if (distance < targetDistance)
                    {
                        targetDistance = distance;
                        targetPack = _resourcePacks[i];
                    }
                }

                SelectGroup(targetPack, _speedMultiplierAfterDrag);
            }
        }
        #endregion
        
        public void OnSelectorClick(ResourcePackGroup group)
        {
            StopAllCoroutines();
            SelectGroup(group, _speedMultiplierAfterTap);
        }

        public void SelectGroup(ResourceType resType, bool instantly)
        {
            ResourcePackGroup group;
            switch (resType)
            {
                case ResourceType.ProPoints:   group = _proPacks; break;
                case ResourceType.Money: group = _moneyPacks; break;
                case ResourceType.Xp:    group = _xpPacks; break;
                default:                 group = _moneyPacks; break;
            }

            if (instantly)
            {
                SelectGroupInstantly(group);
            }
            else
            {
                // The animated path goes through OnSelectorClick, which stops earlier lerps and
                // uses the tap speed.
                OnSelectorClick(group);
            }
        }

        private Vector3 UpdatePositionWithLimit(PointerEventData eventData, Vector3 targetPosition, bool forceLayout = false)
        {
            if (Mathf.Abs(_scrollRect.content.localPosition.x) > _positionLimit)
            {
                Vector3 positionChange;
                
                // Content is too far right: the last child becomes first and the content shifts
                // left by one step, so what is on screen stays put.
                if (_scrollRect.content.localPosition.x > _positionLimit)
                {
                    _scrollRect.content.GetChild(_scrollRect.content.childCount - 1).SetAsFirstSibling();
                    positionChange = Vector3.left * _positionChange;
                    _scrollRect.content.localPosition += positionChange;
                }
                else
                {
                    // Mirror case: the first child moves to the end and the content shifts right.
                    _scrollRect.content.GetChild(0).SetAsLastSibling();
                    positionChange = Vector3.right * _positionChange;
                    _scrollRect.content.localPosition += positionChange;
                }

                if (eventData != null)
                {
                    // Restarting the ScrollRect drag re-captures its start positions, so the next
                    // drag delta is not measured from the content's position before the shift.
                    _scrollRect.OnBeginDrag(eventData);
                }
                else
                {
                    // During a lerp the target moves by the same shift, so the animation still
                    // ends on the same group.
                    targetPosition += positionChange;
                }
            }

            // Rebuilding applies the new sibling order to child positions at once, before the
            // alpha is computed.
            if (forceLayout)
            {
                LayoutRebuilder.ForceRebuildLayoutImmediate(_scrollRect.content);
            }
            

            UpdateGroupsAlpha();
            
            return targetPosition;
        }
    
        private IEnumerator LerpToPos(float position, float speed)
        {
            var targetPosition = new Vector3(position, _scrollRect.content.localPosition.y);
            // Each frame moves deltaTime times speed of the remaining distance until within 0.01.
            // For example, 1/60 s at speed 5 covers about 8% per frame.
            while (Mathf.Abs(_scrollRect.content.localPosition.x - targetPosition.x) > LERP_POSITION_TOLERANCE)
            {
                var newX = Mathf.Lerp(_scrollRect.content.localPosition.x, targetPosition.x, Time.deltaTime * speed);
                _scrollRect.content.localPosition = new Vector3(newX, _scrollRect.content.localPosition.y);

                targetPosition = UpdatePositionWithLimit(null, targetPosition);
                yield return null;
            }
        }

        private void SelectGroup(ResourcePackGroup group, float speed)
        {
            _selectedPackGroup = group;
            UpdateGroupsInteraction(group);
            StartCoroutine(LerpToPos(-group.transform.localPosition.x, speed));
        }

        private void SelectGroupInstantly(ResourcePackGroup group)
        {
            _selectedPackGroup = group;
            UpdateGroupsInteraction(group);

            _scrollRect.content.localPosition = new Vector3(-group.transform.localPosition.x, _scrollRect.content.localPosition.y);
            UpdatePositionWithLimit(null, Vector3.zero, true);
        }

        private void UpdateGroupsAlpha()
        {
            foreach (var group in _resourcePacks)
            {
                // Alpha falls linearly with distance measured in group steps: 1 when centered, the
                // factor (0.75 by default) one step away, 0.5 two steps away, with no clamp.
                group.CanvasGroup.alpha = 1.0f + 
                                          (_groupAlphaFactor - 1.0f) * 
                                          Mathf.Abs(group.transform.localPosition.x + _scrollRect.content.localPosition.x) / _positionChange;
            }
        }
        
        private void UpdateGroupsInteraction(ResourcePackGroup activeGroup)
        {
            foreach (var group in _resourcePacks)
            {
                // The selector is active on every group except the selected one.
                group.Selector.SetActive(activeGroup != group);
            }
        }
    }
}
