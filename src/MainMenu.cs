using System;
using System.IO;
using UnityEngine;

/// <summary>
/// The main menu; grants lives in the save file.
/// </summary>
public class MainMenu : MonoBehaviour
{
    /// <summary>
    /// Adds lifes to the count after '#' on the third line of the save file. The other lines stay
    /// as they are.
    /// </summary>
    public void AddLifesTemporal(int lifes)
    {
        string path = Application.persistentDataPath + "/Data/Save.dards";
        string[] lines = File.ReadAllLines(path);
        string[] lifesParts = lines[2].Split('#');
        lifesParts[1] = (Int32.Parse(lifesParts[1]) + lifes).ToString();
        lines[2] = String.Join("#", lifesParts);
        File.WriteAllLines(path, lines);
    }
}
