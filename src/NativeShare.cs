/*
 * Saves screenshots to a fixed file under the persistent data path and shares them, or plain text,
 * through an Android send-intent chooser. TakeScreenshot deletes any old file first, so the share
 * coroutine, which polls until the file exists, cannot pick up an old image. CaptureScreenAndShare
 * chains the capture and the wait. ShareScreenshotWithText only waits, so it depends on a capture
 * that has already started. Both sharing helpers build an ACTION_SEND intent, wrap it in a chooser
 * titled with the subject and start it from the current Unity activity.
 */
using System.Collections;
using System.IO;
using UnityEngine;

public class NativeShare : MonoBehaviour
{
    #region Fields

    public static NativeShare instance;

    /// <summary>
    /// The relative name passed to Application.CaptureScreenshot. Awake joins it to the persistent
    /// data path to get the file the coroutine polls for.
    /// </summary>
    static string ScreenshotName = "screenshot.png";
    private static string screenShotPath;

    #endregion Fields

    #region Methods

    void Awake()
    {
        if (instance == null)
        {
            instance = this;
        }
        else
        {
            Destroy(this.gameObject);
        }

        screenShotPath = Application.persistentDataPath + "/" + ScreenshotName;
    }

    public void TakeScreenshot()
    {
        if (File.Exists(screenShotPath))
        {
            File.Delete(screenShotPath);
        }

        Application.CaptureScreenshot(ScreenshotName);
    }

    public void CaptureScreenAndShare(string text)
    {
        TakeScreenshot();
        StartCoroutine(ShareCoroutine(text));
    }

    private IEnumerator ShareCoroutine(string text)
    {
        float startTime = Time.realtimeSinceStartup;
        // Polls once per frame. The timeout uses real time, so a stopped time scale does not
        // stretch it, and after 5 seconds without the file the coroutine ends without sharing.
        while (!File.Exists(screenShotPath))
        {
            if (Time.realtimeSinceStartup - startTime > 5.0f) { yield break; }
            yield return null;
        }

        if (File.Exists(screenShotPath))
        {
            ShareScreenshot(text, screenShotPath, string.Empty, "Select ...");
        }
    }

    public void ShareScreenshotWithText(string text)
    {
        StartCoroutine(ShareCoroutine(text));
    }

    public void ShareText(string shareText, string subject = "Select ...")
    {
        AndroidJavaClass intentClass = new AndroidJavaClass("android.content.Intent");
        AndroidJavaObject intentObject = new AndroidJavaObject("android.content.Intent");

        intentObject.Call<AndroidJavaObject>("setAction", intentClass.GetStatic<string>("ACTION_SEND"));
        intentObject.Call<AndroidJavaObject>("setType", "text/plain");
        intentObject.Call<AndroidJavaObject>("putExtra", intentClass.GetStatic<string>("EXTRA_TEXT"), shareText);

        AndroidJavaClass unity = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        AndroidJavaObject currentActivity = unity.GetStatic<AndroidJavaObject>("currentActivity");

        AndroidJavaObject jChooser = intentClass.CallStatic<AndroidJavaObject>("createChooser", intentObject, subject);
        currentActivity.Call("startActivity", jChooser);
    }

    private static void ShareScreenshot(string shareText, string imagePath, string url, string subject = "Select ...")
    {
        AndroidJavaClass intentClass = new AndroidJavaClass("android.content.Intent");
        AndroidJavaObject intentObject = new AndroidJavaObject("android.content.Intent");

        intentObject.Call<AndroidJavaObject>("setAction", intentClass.GetStatic<string>("ACTION_SEND"));

        AndroidJavaClass uriClass = new AndroidJavaClass("android.net.Uri");
        // The image goes into the intent as a file URI built from the absolute path.
        AndroidJavaObject uriObject = uriClass.CallStatic<AndroidJavaObject>("parse", "file://" + imagePath);
        intentObject.Call<AndroidJavaObject>("putExtra", intentClass.GetStatic<string>("EXTRA_STREAM"), uriObject);

        intentObject.Call<AndroidJavaObject>("setType", "image/png");
        intentObject.Call<AndroidJavaObject>("putExtra", intentClass.GetStatic<string>("EXTRA_TEXT"), shareText);

        AndroidJavaClass unity = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        AndroidJavaObject currentActivity = unity.GetStatic<AndroidJavaObject>("currentActivity");

        AndroidJavaObject jChooser = intentClass.CallStatic<AndroidJavaObject>("createChooser", intentObject, subject);
        currentActivity.Call("startActivity", jChooser);
    }

    #endregion Methods
}
