/// <summary>
/// One row of the table xml/dailytask.
/// </summary>
public class dailytask
{
    public int id;
    public string name;
}
