// Stand-in for the mobile native plugins: the rate-us dialog, the preloader, and sharing to social networks.
using System;
using StandIn;
using UnityEngine;

public enum MNDialogResult { RATED, REMIND, DECLINED }

public class MobileNativeRateUs
{
    readonly string title;
    readonly string message;
    readonly string yes;
    readonly string later;
    readonly string no;

    public event Action<MNDialogResult> OnComplete;

    public MobileNativeRateUs(string title, string message, string yes, string later, string no)
    {
        this.title = title;
        this.message = message;
        this.yes = yes;
        this.later = later;
        this.no = no;
    }

    public void SetAppleId(string appleId) { }

    public void SetAndroidAppUrl(string url) { }

    /// <summary>Shows the dialog; the buttons answer RATED, REMIND and DECLINED in the order given.</summary>
    public void Start()
    {
        string[] labels = { yes, later, no };
        // No native dialog opens in this stub: the buttons are printed, and a later answer command
        // on the device picks one.
        Device.Ask(title, message, labels, answer =>
        {
            int index = Array.IndexOf(labels, answer);
            if (index < 0) return;
            MNDialogResult result = index == 0 ? MNDialogResult.RATED : index == 1 ? MNDialogResult.REMIND : MNDialogResult.DECLINED;
            if (OnComplete != null) OnComplete(result);
        });
    }
}

public static class MNP
{
    static bool showing;

    public static void ShowPreloader(string title, string message)
    {
        showing = true;
        Device.Print("preloader", "shown: " + title + " - " + message);
    }

    public static void HidePreloader()
    {
        if (!showing) return;
        showing = false;
        Device.Print("preloader", "hidden");
    }
}

public static class AndroidSocialGate
{
    /// <summary>Raised when a share ends: success, and the package of the app shared to.</summary>
    public static event Action<bool, string> OnShareIntentCallback;

    internal static void ShareFinished(bool success, string package)
    {
        if (OnShareIntentCallback != null) OnShareIntentCallback(success, package);
    }
}

public static class UM_ShareUtility
{
    public static void FacebookShare(string text, string url)
    {
        Share("Facebook", text + " (link " + url + ")", null, "com.facebook.katana");
    }

    public static void FacebookShare(string text, Texture2D image)
    {
        Share("Facebook", text, image, "com.facebook.katana");
    }

    public static void TwitterShare(string text)
    {
        Share("Twitter", text, null, "com.twitter.android");
    }

    public static void TwitterShare(string text, Texture2D image)
    {
        Share("Twitter", text, image, "com.twitter.android");
    }

    public static void InstagramShare(string text, Texture2D image)
    {
        Share("Instagram", text, image, "com.instagram.android");
    }

    /// <summary>Opens the system share sheet titled with the caption.</summary>
    public static void ShareMedia(string caption, string message)
    {
        Share("sheet \"" + caption + "\"", message, null, "android");
    }

    public static void ShareMedia(string caption, string message, Texture2D image)
    {
        Share("sheet \"" + caption + "\"", message, image, "android");
    }

    static void Share(string network, string text, Texture2D image, string package)
    {
        string picture = image != null ? " (" + image.width + "x" + image.height + " picture)" : "";
        Device.Print("share", network + ": " + text + picture);
        // Every share in this stub ends at once as a success with a fixed package name, so
        // OnShareIntentCallback never reports a failed or cancelled share.
        AndroidSocialGate.ShareFinished(true, package);
    }
}
