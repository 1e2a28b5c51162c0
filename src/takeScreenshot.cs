using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using System.IO;

public class takeScreenshot : MonoBehaviour
{
    [SerializeField] private Image whereToShowScreenShot;
    private Sprite shownScreenshot;

    public void TakeShot()
    {
        StartCoroutine(TakeScreenshotAndShow());
    }

    IEnumerator TakeScreenshotAndShow()
    {
        // Waiting for the end of the frame lets rendering finish, so the capture includes the
        // whole UI.
        yield return new WaitForEndOfFrame();

        Texture2D screenShot = ScreenCapture.CaptureScreenshotAsTexture();

        // Convert the screenshot to RGB24 format
        Texture2D convertedScreenshot = new Texture2D(screenShot.width, screenShot.height, TextureFormat.RGB24, false);
        // Copying into RGB24 drops the alpha channel. Sizes match because the new texture copies
        // the capture's width and height.
        convertedScreenshot.SetPixels(screenShot.GetPixels());
        convertedScreenshot.Apply();

        // Dispose of the original screenshot Texture2D to save memory
        Destroy(screenShot);

        Sprite screenshotSprite = Sprite.Create(convertedScreenshot, new Rect(0, 0, convertedScreenshot.width, convertedScreenshot.height), new Vector2(0.5f, 0.5f));

        // The previous shot's texture and sprite are no longer shown, so they are released.
        if (shownScreenshot != null)
        {
            Destroy(shownScreenshot.texture);
            Destroy(shownScreenshot);
        }
        shownScreenshot = screenshotSprite;

        whereToShowScreenShot.enabled = true;
        whereToShowScreenShot.sprite = screenshotSprite;

        SaveScreenshot(convertedScreenshot);
    }

    void SaveScreenshot(Texture2D screenshot)
    {
        // GetRandomFileName already includes an extension, giving names like "a1b2c3d4.e5f.png".
        // Each shot gets a new file.
        string randomFileName = Path.GetRandomFileName() + ".png";

        // Define the file path where you want to save the screenshot
        string filePath = Path.Combine(Application.persistentDataPath, randomFileName);

        // Convert the Texture2D to a byte array
        byte[] screenshotBytes = screenshot.EncodeToPNG();

        // Ensure the directory exists
        Directory.CreateDirectory(Path.GetDirectoryName(filePath));

        // Save the screenshot to the specified file path
        File.WriteAllBytes(filePath, screenshotBytes);

        Debug.Log("Screenshot saved to: " + filePath);
    }
}
