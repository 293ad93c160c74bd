/// <summary>
/// A script that follows named events of the EventDispatcher.
/// </summary>
public interface IEventListener {

	void AddEventHandlers();

	void RemoveEventHandlers();
}
