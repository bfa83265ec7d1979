/*
 * Wraps one Frame3d with its current and additional time, a playable flag (true unless changed)
 * and its frame events. FrameSource reads through to the wrapped frame. PerksEvents groups perk
 * events by footballer, with a list for each one.
 */
using Library11x11;
using System.Collections.Generic;

public class GameFrame {
    public PostProcessor3d.Frame3d Frame3d { get; private set; }

    public int CurrentTime;
    public int AdditionalTime;
    public bool IsPlayableFrame = true;

    public List<GameFrameEvent> Events = new List<GameFrameEvent>();

    public Library11x11.Frame FrameSource => Frame3d.FrameSource;

    // Теперь один игрок может использовать несколько перков,
    // поэтому храним список
    public Dictionary<Footballer, List<GameFrameEvent>> PerksEvents = new Dictionary<Footballer, List<GameFrameEvent>>();

    public GameFrame(PostProcessor3d.Frame3d src) {
        Frame3d = src;
    }
}
