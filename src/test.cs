/*
 * testbutton only writes a fixed line to the console.
 */
using UnityEngine;
using UnityEngine.UI;

public class test : MonoBehaviour
{
    public void testbutton()
    {
        Debug.Log("this workes");
    }
}
