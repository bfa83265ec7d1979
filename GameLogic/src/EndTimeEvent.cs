/*
 * Game event marked as end of time by its END_TIME type.
 */
using Library11x11;

public class EndTimeEvent : AbstractGameEvent
{
    public EndTimeEvent() {
        _eventType = GameEventType.END_TIME;
    }
}
