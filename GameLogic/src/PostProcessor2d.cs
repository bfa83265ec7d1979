/*
 * Turns one period's simulation record into a list of 2D viewer frames. PostProcess stores the
 * period number and the event timings, resets the ID counter, and hands the frames to
 * PostProcessFrames, which sets each frame's clock and playable flag. PostProcessEvents then
 * spreads each source event over nearby frames: sounds lower AmbientVolume, ball teleports raise
 * FadeAlpha, new footballers go to the puppeteer, and other known events are copied onto a run of
 * frames with a progress value.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class PostProcessor2d
{
    private float _fps;
    private Library11x11.TimeNumber _timeNumber;

    private ViewerTimings _eventTimings;

    private Viewer.MasterPuppeteer2d _masterPuppeteer;

    private int _eventIdCounter = 0;

    public PostProcessor2d(Viewer.MasterPuppeteer2d masterPuppeteer)
    {
        // Keyframes per real second. Every timing in seconds is multiplied by this and rounded up
        // to get a frame count.
        _fps = Library11x11.Generator.KeyFramesByRealSecond;
        _masterPuppeteer = masterPuppeteer;
    }
    
    public List<Frame2d> PostProcess(Library11x11.TimeRecord record, ViewerTimings timings)
    {
        _timeNumber = record.TimeNumber;
        _eventTimings = timings;
        // IDs restart at 0 for each record, so they are unique only within one PostProcess result.
        _eventIdCounter = 0;
        return PostProcessFrames(record.Frames, record.AddedMinutes);
    }

   
    private List<Frame2d> PostProcessFrames(List<Library11x11.Frame> frames, int addedMinutes)
    {
        // Both stay -1 unless this is a first or second time and both the START_TIME frame and the
        // END_TIME frame are found. While either is -1, no frame is marked unplayable.
        int playIndex1st = -1;
        int playIndex2nd = -1;
        if (_timeNumber == Library11x11.TimeNumber.FIRST_TIME || _timeNumber == Library11x11.TimeNumber.SECOND_TIME)
        {
            playIndex1st = frames.FindIndex(f => FrameContainEvent(f, Library11x11.GameEventType.START_TIME));
            playIndex2nd = frames.FindIndex(f => FrameContainEvent(f, Library11x11.GameEventType.END_TIME));
        }

        List<Frame2d> res = new List<Frame2d>();
        int fullTime = GameLogic.Utils.FullTimeForTimeNumber(_timeNumber) * 60;
        for (int i = 0; i < frames.Count; i++)
        {
            Frame2d frame = new Frame2d(frames[i]);
            // Past full time the clock freezes at full time and AdditionalTime carries the whole
            // added period. For example, fullTime 2700, a frame at 2750 and 3 added minutes give
            // CurrentTime 2700 and AdditionalTime 180.
            if (frame.FrameSource.currentGameSeconds > fullTime)
            {
                frame.CurrentTime = fullTime;
                frame.AdditionalTime = addedMinutes * 60;
            }
            else
            {
                frame.CurrentTime = frame.FrameSource.currentGameSeconds;
                frame.AdditionalTime = 0;
            }
            if (playIndex1st >= 0 && playIndex2nd >= 0)
            {
                // Frames before the START_TIME frame or after the END_TIME frame become
                // unplayable. The two boundary frames are not changed here.
                if (i < playIndex1st || i > playIndex2nd)
                {
                    frame.IsPlayableFrame = false;
                }
            }
            res.Add(frame);
        }
        // Runs after all frames exist, because events write into later frames and, for sounds and
        // fades, into earlier ones too.
        PostProcessEvents(ref res);
        return res;
    }

    private bool FrameContainEvent(Library11x11.Frame f, Library11x11.GameEventType t)
    {
        return f.GameEvents.Find(e => e.EventType == t) != null;
    }

    private void PostProcessEvents(ref List<Frame2d> frames)
    {
        for (int frameIndex = 0; frameIndex < frames.Count; frameIndex++)
        {
            List<Library11x11.AbstractGameEvent> gameEvents = frames[frameIndex].FrameSource.GameEvents;
            foreach (Library11x11.AbstractGameEvent geSrc in gameEvents)
            {
                switch (geSrc.EventType)
                {
                    case Library11x11.GameEventType.PLAY_SOUND:
                        PostProcessSound(ref frames, frameIndex, geSrc);
                        break;
                    case Library11x11.GameEventType.BALL_TELEPORTATION:
                        PostProcessFadeInOut(ref frames, frameIndex, geSrc);
                        break;
                    case Library11x11.GameEventType.NEW_FOOTBALLER_ON_FIELD:
                        // Only registers the footballer with the puppeteer; nothing is written
                        // into the frames.
                        AddNewFootballer(geSrc);
                        break;
                    default:
                        GameFrameEvent ge = CreateGameFrameEvent(geSrc);
                        if (ge != null)
                        {
                            // An event covers ftime + 1 frames. An event on the last frame gets 0
                            // and is dropped below, which also keeps AddEvent from dividing by
                            // zero.
                            int ftime = GetEventFrameTime(ge.Type, frameIndex, frames.Count);
                            if (ftime > 0)
                            {
                                if (ge.Type == GameFrameEventType.PERK)
                                {
                                    AddPerkEvent(ge, frameIndex, ftime, ref frames);
                                }
                                else
                                {
                                    AddEvent(ge, frameIndex, ftime, ref frames);
                                }
                            }
                        }
                        break;
                }
            }
        }
    }

    private void AddNewFootballer(Library11x11.AbstractGameEvent ev)
    {
        Library11x11.FootballerEventParams eventParams = (ev as Library11x11.GameEvent).GameEventParams as Library11x11.FootballerEventParams;
        GameLogic.Player footballer = eventParams.Footballer as GameLogic.Player;
        _masterPuppeteer.AddPlayer(footballer, eventParams.InitiatorTeam);
    }
    
    /// <summary>
    /// Lowers ambient volume around a sound. The window starts inOutFrames before the event, ramps
    /// from 1 down to timing.Volume, holds for platoFrames, then ramps back toward 1. For example,
    /// inOutFrames 10 and Volume 0.4 give a step of 0.06, so the fifth frame gets 0.7. Sounds with
    /// no timing are ignored.
    /// </summary>
    private void PostProcessSound(ref List<Frame2d> frames, int idx, Library11x11.AbstractGameEvent ev)
    {
        Library11x11.PlaySound gameEvent = (Library11x11.PlaySound)ev;
        ViewerTimings.ViewerSoundTiming timing = _eventTimings.GetSoundTiming(gameEvent.SoundType);

        if (timing != null)
        {
            int inOutFrames = Mathf.CeilToInt(timing.InOut * _fps);
            int platoFrames = Mathf.CeilToInt(timing.Plato * _fps);
            int totalSectionFrames = inOutFrames * 2 + platoFrames;

            float step = (1 - timing.Volume) / inOutFrames;
            idx = Mathf.Max(0, idx - inOutFrames);
            
            // Truncates the window so idx + i never passes the last frame index. Because the loop
            // uses <=, it touches totalSectionFrames + 1 frames.
            if (idx + totalSectionFrames > frames.Count - 1)
            {
                totalSectionFrames = frames.Count - 1 - idx;
            }

            if (totalSectionFrames <= 0) return;

            float volume = 1F;
            for (int i = 0; i <= totalSectionFrames; i++)
            {
                if (i <= inOutFrames)
                {
                    volume = 1F - step * i;
                }
                else if (i <= inOutFrames + platoFrames)
                {
                    volume = timing.Volume;
                }
                else
                {
                    volume = 1F - step * (totalSectionFrames - i);
                }

                // Min keeps the quietest value where sound windows overlap.
                frames[idx + i].AmbientVolume = Mathf.Min(frames[idx + i].AmbientVolume, volume);
            }
        }
    }

    /// <summary>
    /// Fades the screen around a ball teleport. The window opens inOutFrames plus shiftFrames
    /// before the event, and alpha climbs from 0 to 1. Alpha stays at 1 through the plateau because
    /// it is left unchanged there, then it falls back.
    /// </summary>
    private void PostProcessFadeInOut(ref List<Frame2d> frames, int idx, Library11x11.AbstractGameEvent ev)
    {
        ViewerTimings.ViewerFadeTiming timing = _eventTimings.GetFadeTiming();
        int shiftFrames = Mathf.CeilToInt(timing.Shift * _fps);
        int inOutFrames = Mathf.CeilToInt(timing.InOut * _fps);
        int platoFrames = Mathf.CeilToInt(timing.Plato * _fps);
        int totalSectionFrames = inOutFrames * 2 + platoFrames;

        float step = 1F / inOutFrames;
        idx = Mathf.Max(0, idx - inOutFrames - shiftFrames);

        if (idx + totalSectionFrames > frames.Count - 1)
        {
            totalSectionFrames = frames.Count - 1 - idx;
        }

        if (totalSectionFrames <= 0)
        {
            return;
        }

        float alpha = 0F;
        for (int i = 0; i <= totalSectionFrames; i++)
        {
            if (i <= inOutFrames)
            {
                alpha = step * i;
            }
            else if (i > inOutFrames + platoFrames)
            {
                alpha = step * (totalSectionFrames - i);
            }

            // Max keeps the most opaque value where fades overlap.
            frames[idx + i].FadeAlpha = Mathf.Max(frames[idx + i].FadeAlpha, alpha);
        }
    }

    /// <summary>
    /// Converts the event type's duration to frames and clamps it so startFrameIndex + ftime is at
    /// most the last index. For example, with 100 frames, a start of 95 and 10 computed frames, the
    /// result is 4.
    /// </summary>
    private int GetEventFrameTime(GameFrameEventType type, int startFrameIndex, int totalFramesCount)
    {
        int ftime = Mathf.CeilToInt(_eventTimings.GetTime(type) * _fps);
        if (startFrameIndex + ftime > totalFramesCount - 1)
        {
            ftime = totalFramesCount - 1 - startFrameIndex;
        }
        return ftime;
    }

    /// <summary>
    /// Unlisted types return null before an ID is taken, so IDs stay consecutive across the events
    /// actually created.
    /// </summary>
    private GameFrameEvent CreateGameFrameEvent(Library11x11.AbstractGameEvent ev)
    {
        GameFrameEvent ge = null;

        switch (ev.EventType)
        {
            case Library11x11.GameEventType.START_TIME:
                ge = new GameFrameEvent(ev) { Type = GameFrameEventType.TIME_INFO, Data = _timeNumber.ToString() };
                break;
            case Library11x11.GameEventType.START_SECOND_EXTRA:
                ge = new GameFrameEvent(ev) { Type = GameFrameEventType.TIME_INFO, Data = "start_second_extra_time" };
                break;
            case Library11x11.GameEventType.END_FIRST_EXTRA:
                ge = new GameFrameEvent(ev) { Type = GameFrameEventType.TIME_INFO, Data = "end_first_extra_time" };
                break;
            case Library11x11.GameEventType.END_TIME:
                ge = new GameFrameEvent(ev) { Type = GameFrameEventType.TIME_INFO, Data = Game.State.Match.IsItLastTime ? "end_match" : "half_time_in_match" };
                break;
            case Library11x11.GameEventType.GOAL:
                Library11x11.TeamType eventTeam = ((ev as Library11x11.GameEvent).GameEventParams as Library11x11.GoalEventParams).InitiatorTeam;
                // Data is true when the scoring side is the team that is not
                // Game.State.Match.OpponentTeam, judged by which of the two is the guest.
                if ((eventTeam == Library11x11.TeamType.HOME && Game.State.Match.OpponentTeam.IsGuest) ||
                    (eventTeam == Library11x11.TeamType.GUEST && !Game.State.Match.OpponentTeam.IsGuest))
                {
                    ge = new GameFrameEvent(ev) { Type = GameFrameEventType.GOAL, Data = true };
                }
                else
                {
                    ge = new GameFrameEvent(ev) { Type = GameFrameEventType.GOAL, Data = false };
                }
                break;
            case Library11x11.GameEventType.PERK:
                ge = new GameFrameEvent(ev) { Type = GameFrameEventType.PERK };
                break;
            default:
                return null;
        }
        ge.ID = _eventIdCounter++;
        return ge;
    }

    /// <summary>
    /// Copies the event onto frames startIndex through startIndex + ftime. Each copy carries its
    /// progress i / ftime, running from 0 to 1.
    /// </summary>
    private void AddEvent(GameFrameEvent ev, int startIndex, int ftime, ref List<Frame2d> frames)
    {
        for (int i = 0; i <= ftime; i++)
        {
            frames[startIndex + i].Events.Add(new GameFrameEvent(ev, (float)i / (float)ftime));
        }
    }

    /// <summary>
    /// Spreads the event like AddEvent, but each copy goes into the frame's per-footballer
    /// PerksEvents list, which is created on first use.
    /// </summary>
    private void AddPerkEvent(GameFrameEvent ev, int startIndex, int ftime, ref List<Frame2d> frames)
    {
        for (int i = 0; i <= ftime; i++)
        {
            Dictionary<Library11x11.Footballer, List<GameFrameEvent>> perksEvents = frames[startIndex + i].PerksEvents;
            Library11x11.Footballer f = ev.GetSrcEvent<Library11x11.PerkEvent>().Footballer;
            if (!perksEvents.ContainsKey(f))
            {
                perksEvents.Add(f, new List<GameFrameEvent>());
            }
            perksEvents[f].Add(new GameFrameEvent(ev, (float)i / (float)ftime));
        }
    }
}
