using UnityEngine;

/// <summary>
/// At timeScale 0, Invoke delays and WaitForSeconds stop, but Update still runs.
/// </summary>
public class pausegame : MonoBehaviour
{
    // Method to pause the game
    public void pausedagame()
    {
        // Set the time scale to 0, which effectively pauses the game
        Time.timeScale = 0f;
        Debug.Log("Game Paused!");
    }

    // Method to unpause the game
    public void unpausedagem()
    {
        // Set the time scale back to 1, which will unpause the game
        Time.timeScale = 1f;
        Debug.Log("Game Unpaused!");
    }
}
