/*
 * Post-processes the attached camera's image. Each time the camera renders, it passes the glitch
 * strength and frequency to a material. When no material is assigned, it copies the image through
 * unchanged.
 */
using UnityEngine;

/// <summary>
/// Also runs in the editor, so the effect can be previewed without entering Play mode.
/// </summary>
[ExecuteInEditMode]
[RequireComponent(typeof(Camera))]
public class PixelGlitchEffect : MonoBehaviour
{
    public Material glitchMaterial;
    [Range(0f, 1f)]
    public float glitchAmount = 0.5f;
    [Range(0f, 10f)]
    public float glitchFrequency = 5f;

    void OnRenderImage(RenderTexture src, RenderTexture dest)
    {
        if (glitchMaterial != null)
        {
            glitchMaterial.SetFloat("_GlitchAmount", glitchAmount);
            glitchMaterial.SetFloat("_GlitchFrequency", glitchFrequency);
            Graphics.Blit(src, dest, glitchMaterial);
        }
        else
        {
            // A Blit without a material still copies src to dest, so the camera image still
            // reaches the screen.
            Graphics.Blit(src, dest);
        }
    }
}
