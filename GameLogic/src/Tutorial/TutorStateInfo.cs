/*
 * Serialized settings for one tutorial step: string identifiers and tags that all default to
 * empty, plus values and flags for the background, message, arrow, hand and highlight.
 */
using System;
using UnityEngine;

namespace Tutorial
{
    [Serializable]
    public class TutorStateInfo
    {
        public string
            Id = string.Empty,
            Alias = string.Empty,
            TutorialElementTag = string.Empty,
            StateCompleteServerEvent = string.Empty,
            CallMethodWhenEnd = string.Empty,
            CallMethodWhenStart = string.Empty,
            SelectUIElemetsTag = string.Empty,
            SendLogToServer = string.Empty;

        /// <summary>
        /// Complete and State are not serialized, so they start at their defaults whenever step
        /// data is deserialized and hold only runtime progress.
        /// </summary>
        [NonSerialized] public bool Complete;
        [NonSerialized] public TutorialStepState State;

        public TutorBgType BgType;
        public TutorMessagePos MessagePosition;
        public float ArrowOffset;
        public float ArrowRotationAngle;
        public bool ShowArrow;
        public bool UseLocalSpace;
        public HighLightElementType HighLightElementType;
        public ButtonsTutorial HighLightStyle;
        public bool ClickInAnyPlace;
        public bool IsBgVisible;
        public bool CompleteThisChain;
        public bool ShowHand;
        public bool AddFakeHole;
        public bool SaveTutorObjState;
    }
}
