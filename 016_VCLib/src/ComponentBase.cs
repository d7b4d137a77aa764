/// <summary>
/// A component of the application (the base of the script host).
/// </summary>
public class ComponentBase : System.ComponentModel.Component
{
}
