/// <summary>
/// Marks a component that enemies use to take hits; nothing calls through it.
/// </summary>
public interface IHitReceiver {
}
