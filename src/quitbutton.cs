/*
 * Shows the button 108 seconds after this component awakes.
 */
using UnityEngine;

public class quitbutton : MonoBehaviour
{
    public GameObject button;

   void Awake()
   {
    Invoke("buttonon", 108f);
   }

   public void buttonon()
   {
    button.SetActive(true);
   }

}
