/*
 * Wraps a library match frame in Unity-side data for one playback step. The first constructor
 * turns each footballer's info into a UnitInfo2d and converts ball position, extra ball points and
 * spin into float Vector3 values. It also puts the referee into the same footballer map, so code
 * walking that map also reaches the referee. The second constructor gives the copy its own
 * dictionaries and lists, but their entries still point to the same UnitInfo2d objects and
 * per-footballer perk lists.
 */
using System.Collections.Generic;
using Library11x11;
using UnityEngine;

public class Frame2d
{
    #region Constructors (2) 

    /// <summary>
    /// CurrentTime, AdditionalTime, AmbientVolume, FadeAlpha and IsPlayableFrame keep their field
    /// defaults here (0, 0, 1.0, 0, true).
    /// </summary>
    public Frame2d(Library11x11.Frame src)
    {
        FrameSource = src;
        FootballersInfo = new Dictionary<Footballer, UnitInfo2d>();
        foreach (var pair in src.FootballersInfo)
        {
            FootballersInfo.Add(pair.Key, new UnitInfo2d(pair.Value));
        }
        RefereeInfo = new UnitInfo2d(src.refereeInfo);
        // The referee is stored both in RefereeInfo and under the RefereePlayer key.
        // Dictionary.Add throws if the source map already holds that key.
        FootballersInfo.Add(Viewer.MasterPuppeteer.RefereePlayer, RefereeInfo);
        this.BallCoords = new Vector3((float)src.ballCoords.X,
                                    (float)src.ballCoords.Y,
                                    (float)src.ballCoords.Z);
        this.BallAdditionalCoords = src.additionalBallCoords.ConvertAll(c => new Vector3((float)c.X, (float)c.Y, (float)c.Z));

        BallSpin = new Vector3((float)src.ballSpin.X, (float)src.ballSpin.Y, (float)src.ballSpin.Z);
        Events = new List<GameFrameEvent>();
        PerksEvents = new Dictionary<Footballer, List<GameFrameEvent>>();
    }
    public Frame2d(Frame2d src)
    {
        this.FrameSource = src.FrameSource;
        this.CurrentTime = src.CurrentTime;
        this.AdditionalTime = src.AdditionalTime;  
        this.IsPlayableFrame = src.IsPlayableFrame;
        // Copies the map's entries only. Both frames share the same UnitInfo2d instances, so
        // changing one frame's unit info changes the other's too.
        this.FootballersInfo = new Dictionary<Footballer, UnitInfo2d>(src.FootballersInfo);
        this.RefereeInfo = src.RefereeInfo;
        this.BallCoords = src.BallCoords;
        this.BallAdditionalCoords = new List<Vector3>(src.BallAdditionalCoords);
        this.BallSpin = src.BallSpin;
        this.Events = new List<GameFrameEvent>(src.Events);
        // Only the outer map is new. The per-footballer event lists are shared with the source
        // frame.
        this.PerksEvents = new Dictionary<Footballer, List<GameFrameEvent>>(src.PerksEvents);
        this.AmbientVolume = src.AmbientVolume;
        this.FadeAlpha = src.FadeAlpha;
    }

    #endregion Constructors 

    #region Properties (8) 

    public Library11x11.Frame FrameSource { get; private set; }
    public Dictionary<Footballer, UnitInfo2d> FootballersInfo { get; private set; }
    public UnitInfo2d RefereeInfo { get; private set; }
    public Vector3 BallCoords { get; set; }
    public List<Vector3> BallAdditionalCoords { get; set; }
    public Vector3 BallSpin { get; set; }
    public List<GameFrameEvent> Events { get; private set; }
    public Dictionary<Footballer, List<GameFrameEvent>> PerksEvents { get; private set; }

    #endregion Properties 

    #region Variables (5) 

    public bool IsPlayableFrame = true;
    public int CurrentTime;
    public int AdditionalTime;
    public float AmbientVolume = 1.0f;
    public float FadeAlpha;

    #endregion Variables 
}
