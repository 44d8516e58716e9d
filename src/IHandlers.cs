/// <summary>
/// Empty base for handler groups: its constructor and private RegisterHandlers do nothing.
/// </summary>
public class IHandlers
{
    public IHandlers()
    {
    }

    private void RegisterHandlers()
    {
    }
}
