/// <summary>
/// Base for setup classes whose Registrate attaches components to prefabs and sets their fields.
/// </summary>
public abstract class Registrator
{
	public abstract void Registrate();
}
