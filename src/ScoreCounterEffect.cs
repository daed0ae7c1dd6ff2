using UnityEngine;

/// <summary>
/// An effect that shows a score.
/// </summary>
public class ScoreCounterEffect : MonoBehaviour
{
    public int Score;
}
