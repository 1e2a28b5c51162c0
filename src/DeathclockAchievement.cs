/*
 * Logs an achievement message delaytime seconds after delayachievement is called.
 */
using UnityEngine;
using UnityEngine.UI;

public class DeathclockAchievement : MonoBehaviour
{
    public float delaytime;
    public void delayachievement()
    {
        Invoke("calculate", delaytime);
    }
    public void calculate()
    {
        Debug.Log("death calculated, achievement achieved!");
    }
}
