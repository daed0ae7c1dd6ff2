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
        string[] TempVal = lines[2].Split('#');
        TempVal[1] = (Int32.Parse(TempVal[1]) + lifes).ToString();
        lines[2] = String.Join("#", TempVal);
        File.WriteAllLines(path, lines);
    }
}
