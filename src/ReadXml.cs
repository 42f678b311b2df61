using UnityEngine;
using System.Collections.Generic;
using System.Xml;

public class ReadXml
{
    public static ReadXml Instance = new ReadXml();

    public List<dailytask> dailytaskList = new List<dailytask>();

    /// <summary>
    /// Reads the game's tables from Resources/xml; the rows are cleared first, so a second call does
    /// not double them.
    /// </summary>
    public void LoadAllXml()
    {
        dailytaskList.Clear();
        XmlDocument doc = new XmlDocument();
        doc.LoadXml((Resources.Load("xml/dailytask") as TextAsset).text);
        foreach (XmlElement row in doc.GetElementsByTagName("task"))
        {
            dailytask task = new dailytask();
            task.id = int.Parse(row.GetAttribute("id"));
            task.name = row.GetAttribute("name");
            dailytaskList.Add(task);
        }
    }
}
