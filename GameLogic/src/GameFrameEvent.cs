using System;
using GameEvent = Library11x11.GameEvent;

public class GameFrameEvent
{
    public GameFrameEventType Type;
    public int ID;
    public object Data;
    public float Progress;

    public Library11x11.AbstractGameEvent SrcEvent;

    public GameFrameEvent(Library11x11.AbstractGameEvent ev)
    {
        SrcEvent = ev;
    }

    /// <summary>
    /// The source event as the given kind; null when it is another kind.
    /// </summary>
    public T GetSrcEvent<T>() where T : Library11x11.AbstractGameEvent
    {
        return SrcEvent as T;
    }

    /// <summary>
    /// Copy constructor that keeps the identity and the source event but sets a new Progress value.
    /// </summary>
    public GameFrameEvent(GameFrameEvent cpy, float progress)
    {
        Type = cpy.Type;
        ID = cpy.ID;
        Data = cpy.Data;
        SrcEvent = cpy.SrcEvent;
        Progress = progress;
    }
}
