/*
 * Extends a 2d frame for the 3d pass. The constructor copies the base frame and converts each
 * footballer's and the referee's 2d unit info into 3d info. The post-processor later sets the
 * start index and the fade flags.
 */
using System.Collections.Generic;
using Library11x11;
using UnityEngine;
using GameLogic;
using PostProcessor3d;

namespace PostProcessor3d
{
    public class Frame3d : Frame2d
    {
        internal int StartFrameIndex;

        internal bool IsFadeIn;
        internal bool IsFadeOut;

        public Frame3d(Frame2d src) : base(src)
        {
            FootballersInfo = new Dictionary<Footballer, UnitInfo3d>();
            foreach (KeyValuePair<Footballer, UnitInfo2d> pair in src.FootballersInfo)
            {
                FootballersInfo.Add(pair.Key, new UnitInfo3d(pair.Value));
            }
            RefereeInfo = new UnitInfo3d(src.RefereeInfo);
        }
        
        internal Dictionary<Footballer, UnitInfo3d> FootballersInfo { get; private set; }

        internal UnitInfo3d RefereeInfo { get; private set; }
    }
}
