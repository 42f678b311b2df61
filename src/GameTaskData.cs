/// <summary>
/// One task of Global's task list.
/// </summary>
public class GameTaskData
{
    public dailytask task;
}
