/// <summary>
/// Where each loading-screen tip list goes on from at the next load.
/// </summary>
public class GamingTipData
{
    public int indexNormal;
    public int indexPool;
    public int indexPoolGame;
}
