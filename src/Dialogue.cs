using UnityEngine;

/// <summary>
/// One conversation, filled in the Inspector; DialogueManager shows its sentences in order.
/// </summary>
[System.Serializable]
public class Dialogue
{
    [TextArea(3, 10)]
    public string[] sentences;
}
