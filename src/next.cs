/*
 * Every frame, a left mouse press shows nextPage and hides oldPage, wherever on screen the click
 * lands.
 */
using UnityEngine;

public class next : MonoBehaviour
{
    public GameObject nextPage;
    public GameObject oldPage;

        void Update()
    {
        // Check for mouse click
        if (Input.GetMouseButtonDown(0))
        {
            nextPage.SetActive(true);
            oldPage.SetActive(false);
        }
    }

}
