using UnityEngine;

public class mouseeffect : MonoBehaviour
{
    public Material blackHoleMaterial;
    public float radius = 0.2f;

    /// <summary>
    /// Divides by the screen size to get 0 to 1, e.g. (960, 540) on 1920x1080 gives (0.5, 0.5).
    /// </summary>
    void Update()
    {
        // Get the mouse position in normalized screen coordinates
        Vector2 mousePosition = Input.mousePosition / new Vector2(Screen.width, Screen.height);

        // Set the mouse position and radius properties of the black hole material
        blackHoleMaterial.SetVector("_MousePos", new Vector4(mousePosition.x, mousePosition.y, 0, 0));
        blackHoleMaterial.SetFloat("_Radius", radius);
    }
}
