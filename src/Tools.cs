public class Tools
{
    public static void LoadScene(string sceneName)
    {
        GameChangeScene.LoadLevel(sceneName);
    }

    /// <summary>
    /// Makes Global's task list anew, one GameTaskData per daily task that ReadXml loaded.
    /// </summary>
    public static void getTaskData()
    {
        Global.Instance.taskDataList.Clear();
        foreach (dailytask task in ReadXml.Instance.dailytaskList)
        {
            GameTaskData data = new GameTaskData();
            data.task = task;
            Global.Instance.taskDataList.Add(data);
        }
    }
}
