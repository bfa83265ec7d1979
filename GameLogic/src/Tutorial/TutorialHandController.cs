/*
 * Moves a tutorial hand image back and forth between two world positions. StartAnimate sets the
 * endpoints, starting bias, direction and wrap mode, and shows the hand at the start position.
 * Each frame, Update advances a bias in 0..1 by Time.deltaTime × 0.5 through Loop or PinPong, then
 * places the hand at Lerp(start, end, bias). StopAnimation halts the movement and hides the image.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

namespace Tutorial
{
    public class TutorialHandController : MonoBehaviour
    {
        [SerializeField] Image _handImg;
        [SerializeField] Vector3 _startPos, _endPos;
        RectTransform _myRectTr;
        float _bias;
        float _animSpeed = .5f;
        bool _animate;
        MoveDirection _moveDirection = MoveDirection.Right;
        /// <summary>
        /// Loop and PinPong throw ArgumentOutOfRangeException for Undef.
        /// </summary>
        public enum MoveDirection
        {
            Undef = 0,
            Left,
            Right
        }

        WrapMode _animMode;

        public RectTransform RectTransform => _myRectTr ?? (_myRectTr = GetComponent<RectTransform>());


        /// <summary>
        /// The hand sits at startPos until the next Update, which moves it to the point given by
        /// startBias; for example, 0.5 puts it at the midpoint.
        /// </summary>
        public void StartAnimate(Vector3 startPos, Vector3 endPos, WrapMode mode = WrapMode.Loop, MoveDirection startDir = MoveDirection.Right, float startBias = 0)
        {
            _startPos = startPos;
            _endPos = endPos;
            _bias = startBias;
            _animate = true;
            _moveDirection = startDir;
            _animMode = mode;
            ShowHandOnElement(startPos);
        }


        public void StopAnimation()
        {
            _animate = false;
            HideHand();
        }


        public void ShowHandOnElement(Vector3 position)
        {
            _handImg.enabled = true;
            RectTransform.position = position;
        }


        public void HideHand()
        {
            _handImg.enabled = false;
        }


        void Update()
        {
            if (!_animate)
                return;

            switch (_animMode)
            {
                case WrapMode.PingPong:
                    PinPong();
                    break;
                case WrapMode.Loop:
                    Loop();
                    break;
                // Any other wrap mode logs a message and disables the component, so Update stops
                // running until something enables it again.
                default:
                    Debug.Log($"[TutorialHandAnimation] Cant update bias with Wrap mode {_animMode}");
                    enabled = false;
                    break;
            }

            RectTransform.position = Vector3.Lerp(_startPos, _endPos, _bias);
        }


        /// <summary>
        /// Wraps the bias back to its starting edge instead of reversing. At 60 fps one step is
        /// about 0.0083, so a bias of 0.995 moving Right passes 1 and restarts at 0, and each pass
        /// takes about two seconds.
        /// </summary>
        void Loop()
        {
            switch (_moveDirection)
            {
                case MoveDirection.Left:
                {
                    _bias -= Time.deltaTime * _animSpeed;
                    if (_bias <= 0)
                    {
                        _bias = 1f;
                    }

                    break;
                }
                case MoveDirection.Right:
                {
                    _bias += Time.deltaTime * _animSpeed;
                    if (_bias >= 1)
                    {
                        _bias = 0f;
                    }

                    break;
                }
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }


        /// <summary>
        /// Reverses direction at either end and clamps the bias to that end, so the hand swings to
        /// and fro, taking two seconds each way.
        /// </summary>
        void PinPong()
        {
            switch (_moveDirection)
            {
                case MoveDirection.Left:
                {
                    _bias -= Time.deltaTime * _animSpeed;
                    if (_bias <= 0)
                    {
                        _moveDirection = MoveDirection.Right;
                        _bias = 0;
                    }

                    break;
                }
                case MoveDirection.Right:
                {
                    _bias += Time.deltaTime * _animSpeed;
                    if (_bias >= 1)
                    {
                        _moveDirection = MoveDirection.Left;
                        _bias = 1;
                    }

                    break;
                }
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }
    }
}
