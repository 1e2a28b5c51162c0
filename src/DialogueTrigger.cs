using UnityEngine;

public class DialogueTrigger : MonoBehaviour
{
    public Dialogue dialogue;
    public DialogueManager dialogueManager;

    /// <summary>
    /// Called by a button; hands this conversation to the dialogue manager.
    /// </summary>
    public void TriggerDialogue()
    {
        dialogueManager.StartDialogue(dialogue);
    }
}
