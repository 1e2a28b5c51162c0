/*
 * After downloadit, shows a notification and a new email five seconds later, then hides the
 * notification ten seconds after that.
 */
using UnityEngine;

public class EMAILDEATH : MonoBehaviour
{
   public GameObject notification;
   public GameObject newemail;

    public void downloadit()
   {
    Invoke("death", 5f);
    Invoke("notifreset", 15f);
   }

   public void death()
   {
    notification.SetActive(true);
    newemail.SetActive(true);
   }

   public void notifreset()
   {
    notification.SetActive(false);
   }
}
