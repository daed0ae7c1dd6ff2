using System;
using System.Linq;
using UnityEngine;

/// <summary>
/// Plays the engine's part: builds the scene named first, with the second argument as the
/// persistent data path, then runs a frame for each line of standard input. A key name is pressed
/// in that frame; "OBJECT METHOD [ARGUMENT]" is a button press before it.
/// </summary>
public static class Program
{
    public static void Main(string[] args)
    {
        Application.persistentDataPath = args[1];
        switch (args[0])
        {
            case "menu":
                GameObject menu = new GameObject("MainMenu");
                menu.AddComponent<MainMenu>();
                menu.AddComponent<MainMenuAds>();
                break;
            case "camp":
                GameObject panel = new GameObject("EndPanel");
                panel.SetActive(false);
                new GameObject("Camp").AddComponent<CampAds>().EndPanel = panel;
                break;
            case "effects":
                GameObject effect = new GameObject("Effect");
                effect.AddComponent<ScoreCounterEffect>();
                new GameObject("DelMe").AddComponent<DelMeScript>().Effect = effect;
                break;
            default:
                throw new ArgumentException("The scene is menu, camp or effects, not " + args[0]);
        }

        string line;
        while ((line = Console.ReadLine()) != null)
        {
            string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
            KeyCode key;
            if (words.Length > 1)
            {
                GameObject.Find(words[0]).SendMessage(words[1], words.Length > 2 ? words[2] : null);
            }
            MonoBehaviour.RunFrame(words.Length == 1 && Enum.TryParse(words[0], out key) ? key : null);
            Console.WriteLine("Scene: " + String.Join(", ", GameObject.Scene.Where(o => o.activeSelf).Select(o =>
                o.name + (o.GetComponent<ScoreCounterEffect>() is ScoreCounterEffect score ? " Score " + score.Score : ""))));
        }
    }
}
