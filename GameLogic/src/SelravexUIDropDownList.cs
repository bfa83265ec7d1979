using System;
using System.Collections.Generic;
using UnityEngine.UI;
using UnityEngine;
using UnityEngine.EventSystems;

/// <summary>
/// Компонент-контроллер, отвечающий за работу с выпадающими списками.
/// </summary>
public class SelravexUIDropDownList : UIBehaviour
{
    /// <summary>
    /// Закрытый или открытый список.
    /// </summary>
    [SerializeField]
    bool _isOpen;
    /// <summary>
    /// Форма для закрытого списка.
    /// </summary>
    [SerializeField]
    GameObject _closedStateGameObject;
    /// <summary>
    /// Форма для открытого списка.
    /// </summary>
    [SerializeField]
    GameObject _openStateGameObject;
    /// <summary>
    /// Viewport ScrollView.
    /// </summary>
    [SerializeField]
    RectTransform _viewportRectTransform;
    /// <summary>
    /// Контейнер для хранения элементов списка.
    /// </summary>
    [SerializeField]
    GameObject _listGameObject;
    /// <summary>
    /// Content ScrollView.
    /// </summary>
    [SerializeField]
    RectTransform _listTransform;
    /// <summary>
    /// Трансформа по умолчанию, в нее можно вложить кнопку выбранного значения.
    /// </summary>
    [SerializeField]
    Transform _defaultTransform;
    /// <summary>
    /// Компонент ScrollRect.
    /// </summary>
    [SerializeField]
    ScrollRect _scrollRect;
    /// <summary>
    /// Элементы списка.
    /// </summary>
    [SerializeField]
    List<ButtonKeeper> _items = new List<ButtonKeeper>();

    public bool AutofocusedOnClick = true;

    /// <summary>
    /// Выбранный элемент по умолчанию.
    /// </summary>
    ButtonKeeper _focused;

    /// <summary>
    /// Событие, возвращающее компонент кнопку и аргумент, переданный при добавлении.
    /// </summary>
    public event Action<SelravexUIButton, object> OnItemClick;

    /// <summary>
    /// Закрытый или открытый список.
    /// </summary>
    public bool IsOpen
    {
        get
        {
            return _isOpen;
        }
        set
        {
            _isOpen = value;
            _closedStateGameObject.SetActive(!_isOpen);
            _openStateGameObject.SetActive(_isOpen);
            _listGameObject.SetActive(_isOpen);

            // Scrolls to the top first, then offsets the content so the focused item shows near
            // the top.
            if (_isOpen)
            {
                _scrollRect.verticalNormalizedPosition = 1;//скролим наверх
                if(_focused != null)
                {
                    var focusedIndex = _items.IndexOf(_focused);
                    var offset = _listTransform.sizeDelta.y - _viewportRectTransform.rect.height;
                    // Average item height; with 500 height and 10 items it is 50.
                    var normOffset = _listTransform.sizeDelta.y / _items.Count;

                    // One item above the focused one stays visible; index 4 gives 150, clamped to
                    // 0..(content minus viewport).
                    var desiredPos = normOffset * (focusedIndex - 1);
                    desiredPos = Mathf.Clamp(desiredPos, 0f, offset);

                    _listTransform.anchoredPosition = new Vector3(_listTransform.anchoredPosition.x, desiredPos);
                }
            }
        }
    }

    /// <summary>
    /// The default button only toggles the list open or closed; it is not one of the items.
    /// </summary>
    public void SetDefault(SelravexUIButton item)
    {
        item.transform.SetParent(_defaultTransform, false);

        item.onClick.AddListener(DefaultOnClick);
    }

    /// <summary>
    /// Добавление нового элемента в список.
    /// </summary>
    public void Add(SelravexUIButton item, object arg = null)
    {
        item.transform.SetParent(_listTransform, false);

        var keeper = new ButtonKeeper(item, arg);
        _items.Add(keeper);
        keeper.OnButtonClick += ButtonKeeperOnButtonClick;
    }

    /// <summary>
    /// Удаление элемента из списка.
    /// </summary>
    public void Remove(SelravexUIButton item)
    {
        // Only detaches the button when it is still under the list content.
        if (item.transform.parent == _listTransform)
        {
            item.transform.SetParent(null);
        }
        //Удаляем кешированные результаты кнопок
        var keeper = _items.Find(x => x.Item == item);
        if (keeper != null)
        {
            _items.Remove(keeper);
            // The keeper's listener on the button's onClick is never removed, so a removed button
            // can still raise the keeper's event, but nobody is subscribed to it.
            keeper.OnButtonClick -= ButtonKeeperOnButtonClick;
        }
    }

    /// <summary>
    /// Стандартное поведения при нажатии на элемент списка - открыватие/закрывание списка.
    /// </summary>
    public void DefaultOnClick()
    {
        IsOpen = !IsOpen;
    }

    /// <summary>
    /// Hides the list on Awake regardless of the serialized _isOpen, and does not call base.Awake.
    /// </summary>
    protected override void Awake()
    {
        IsOpen = false;
    }

    /// <summary>
    /// The list closes before subscribers are notified, so a handler may reopen it.
    /// </summary>
    void ButtonKeeperOnButtonClick(ButtonKeeper item, object arg)
    {
        if (AutofocusedOnClick)
        {
            _focused = item;
        }

        IsOpen = false;

        if (OnItemClick != null)
        {
            OnItemClick(item.Item, arg);
        }
    }

    // It can be used in initialize phase
    public void FocusOnItem(SelravexUIButton item)
    {
        // A button that was never added makes the focus null, so no scroll offset is applied.
        _focused = _items.Find(x => x.Item == item);
    }

    public Vector2 GetListRectSize()
    {
        return _listTransform != null? _listTransform.sizeDelta : Vector2.zero;
    }

    [Serializable]
    class ButtonKeeper
    {
        [SerializeField]
        SelravexUIButton _item;
        /// <summary>
        /// Unity cannot serialize an object field, so _arg lives only at runtime.
        /// </summary>
        [SerializeField]
        object _arg;

        public event Action<ButtonKeeper, object> OnButtonClick;

        /// <summary>
        /// Компонент кнопки.
        /// </summary>
        public SelravexUIButton Item
        {
            get
            {
                return _item;
            }
        }

        public ButtonKeeper(SelravexUIButton item, object arg)
        {
            _item = item;
            _arg = arg;
            _item.onClick.AddListener(OnButtonClickInvoke);
        }

        void OnButtonClickInvoke()
        {
            if (OnButtonClick != null)
            {
                OnButtonClick(this, _arg);
            }
        }
    }
}
