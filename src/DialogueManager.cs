/*
 * Runs a dialogue box. StartDialogue opens both animators, loads a Dialogue's sentences into a
 * queue and shows the first one. Each call to DisplayNextSentance then shows the next sentence,
 * and once the queue is empty it calls EndDialogue, which closes the box. A coroutine types each
 * sentence out one character per frame.
 */
using UnityEngine;
using TMPro;
using System.Collections.Generic;
using System.Collections;

public class DialogueManager : MonoBehaviour
{
    public TextMeshProUGUI dialogueText;

    /// <summary>
    /// Created in Start, so StartDialogue must not be called before this component's Start has run.
    /// </summary>
    private Queue<string> sentences;

    public Animator button;
    public Animator diatext;

    void Start()
    {
        sentences = new Queue<string>();
    }

    public void StartDialogue(Dialogue dialogue)
    {
        button.SetBool("isOpen", true);
        diatext.SetBool("isOpen", true);
        Debug.Log("Starting conversation with" + dialogue);

        sentences.Clear();

        foreach (string sentence in dialogue.sentences)
        {
            sentences.Enqueue(sentence);
        }

        DisplayNextSentance();
    }

    public void DisplayNextSentance()
    {
        if (sentences.Count == 0)
        {
            EndDialogue();
            return;
        }

        string sentence = sentences.Dequeue();
        // Stops the previous typing coroutine, so a skipped sentence does not keep adding letters
        // to the new one.
        StopAllCoroutines();

        StartCoroutine(TypeSentence(sentence));
    }

    IEnumerator TypeSentence(string sentence)
    {
        dialogueText.text = "";
        foreach (char letter in sentence.ToCharArray())

        {
            dialogueText.text += letter;
            // Yielding null waits one frame, so a 30-letter sentence takes 30 frames to appear in
            // full.
            yield return null;
        }
    }

    public void EndDialogue()
    {
        Debug.Log("END OF CONVO");
        button.SetBool("isOpen", false);
        diatext.SetBool("isOpen", false);
    }
}
