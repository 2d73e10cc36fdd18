/// <summary>
/// What an ActCallback is handed. Nothing calls a member of it.
/// </summary>
public class ChainedAct
{
}
