// Stand-in for the event class that DataEventHandlerFunction carries; nothing reads its data.
public class CEvent {
}
