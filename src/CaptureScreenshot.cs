/*
 * Captures the screen into textures and can blend a scaled icon over the capture. Awake scales the
 * padding and the icon by the ratio of screen width to the canvas scaler's reference width. It
 * then copies the icon's pixels into a jagged array indexed by x and y, which the logo coroutine
 * reads. Each capture coroutine hides the controller object, waits for the end of the frame, reads
 * the whole screen and then shows the controller again. ScaledTexture and GPUScale work on one
 * render target: GPUScale leaves it active, and ScaledTexture reads from it and then releases it.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class CaptureScreenshot : MonoBehaviour
{
    #region Fields

    public static CaptureScreenshot instance;
    public Texture2D screenshotWithLogoTexture;
    public Texture2D screenshotTexture;
    public Texture2D iconTexture;

    /// <summary>
    /// Indexed [x][y], with y counted from the icon's bottom row. It is null until Awake fills it
    /// from the scaled icon.
    /// </summary>
    public Color[][] iconPixels;

    /// <summary>
    /// Set in reference-resolution pixels and rescaled by Awake to screen pixels. It is an offset
    /// from the bottom-left corner, because texture coordinates start there.
    /// </summary>
    public int paddingX;
    public int paddingY;

    public CanvasScaler cs;
    public GameObject controller;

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

        // Screen.width is converted to float here, so the division keeps its fraction. For
        // example, width 1080 over a reference width of 720 gives 1.5, so padding 20 becomes 30
        // and a 64-pixel icon becomes 96.
        float ratio = Screen.width / cs.referenceResolution.x;
        paddingX = (int)(paddingX * ratio);
        paddingY = (int)(paddingY * ratio);
        int width = iconTexture.width;
        int height = iconTexture.height;
        iconTexture = ScaledTexture(iconTexture, (int)(width * ratio), (int)(height * ratio), FilterMode.Bilinear);

        Color[] iconPixels = iconTexture.GetPixels();
        this.iconPixels = new Color[iconTexture.width][];
        for (int x = 0; x < iconTexture.width; x++)
        {
            this.iconPixels[x] = new Color[iconTexture.height];
            for (int y = 0; y < iconTexture.height; y++)
            {
                // GetPixels returns rows from the bottom up, so pixel (x, y) sits at x + y *
                // width. With width 96, pixel (2, 1) is at index 98.
                this.iconPixels[x][y] = iconPixels[x + (y * iconTexture.width)];
            }
        }
    }

    public void TakeScreenshotWithLogo()
    {
        StartCoroutine(TakeScreenshotWithLogoCoroutine());
    }

    public IEnumerator TakeScreenshotWithLogoCoroutine()
    {
        if (screenshotWithLogoTexture != null)
        {
            Destroy(screenshotWithLogoTexture);
        }

        controller.SetActive(false);

        // ReadPixels must run after rendering has finished. The wait also lets the frame render
        // without the hidden controller.
        yield return new WaitForEndOfFrame();

        int width = Screen.width;
        int height = Screen.height;

        screenshotWithLogoTexture = new Texture2D(width, height, TextureFormat.RGB24, false);
        screenshotWithLogoTexture.ReadPixels(new Rect(0, 0, width, height), 0, 0);

        int x = 0;
        int y = 0;

        for (x = 0; x < iconPixels.Length; ++x)
        {
            for (y = 0; y < iconPixels[x].Length; ++y)
            {
                // Blends each icon pixel over the screenshot by the icon's alpha: alpha 0 keeps
                // the screen pixel, alpha 1 replaces it, and alpha 0.5 mixes the two equally.
                screenshotWithLogoTexture.SetPixel(paddingX + x, paddingY + y, Color.Lerp(screenshotWithLogoTexture.GetPixel(paddingX + x, paddingY + y), iconPixels[x][y], iconPixels[x][y].a));
            }
        }

        // SetPixel changes only the CPU copy, so without Apply the blended icon would not reach
        // the GPU texture.
        screenshotWithLogoTexture.Apply();

        controller.SetActive(true);
    }

    public void TakeScreenshot()
    {
        StartCoroutine(TakeScreenshotCoroutine());
    }

    public IEnumerator TakeScreenshotCoroutine()
    {
        if (screenshotTexture != null)
        {
            Destroy(screenshotTexture);
        }

        controller.SetActive(false);

        yield return new WaitForEndOfFrame();

        int width = Screen.width;
        int height = Screen.height;
        screenshotTexture = new Texture2D(width, height, TextureFormat.RGB24, false);
        screenshotTexture.ReadPixels(new Rect(0, 0, width, height), 0, 0);
        screenshotTexture.Apply();

        controller.SetActive(true);
    }
    /// <summary>
    /// Draws src into a temporary render target through GPUScale, then reads it back into a new
    /// ARGB32 texture with mipmaps at the requested size. ReadPixels works here only because
    /// GPUScale left that target active.
    /// </summary>
    public static Texture2D ScaledTexture(Texture2D src, int width, int height, FilterMode mode = FilterMode.Trilinear)
    {
        Rect texR = new Rect(0, 0, width, height);
        GPUScale(src, width, height, mode);

        //Get rendered data back to a new texture
        Texture2D result = new Texture2D(width, height, TextureFormat.ARGB32, true);
        result.Resize(width, height);
        result.ReadPixels(texR, 0, 0, true);
        // The scaled image is read, so its render target is unbound and released.
        RenderTexture rtt = RenderTexture.active;
        RenderTexture.active = null;
        Destroy(rtt);
        return result;
    }
    static void GPUScale(Texture2D src, int width, int height, FilterMode fmode)
    {
        //We need the source texture in VRAM because we render with it
        src.filterMode = fmode;
        // The true argument also rebuilds the mipmaps, which are used when the filter mode is
        // trilinear.
        src.Apply(true);

        //Using RTT for best quality and performance. Thanks, Unity 5
        RenderTexture rtt = new RenderTexture(width, height, 32);

        //Set the RTT in order to render to it
        Graphics.SetRenderTarget(rtt);

        //Setup 2D matrix in range 0..1, so nobody needs to care about sized
        GL.LoadPixelMatrix(0, 1, 1, 0);

        //Then clear & draw the texture to fill the entire RTT.
        GL.Clear(true, true, new Color(0, 0, 0, 0));
        // The unit rect covers the whole target because of the 0..1 pixel matrix set above.
        Graphics.DrawTexture(new Rect(0, 0, 1, 1), src);
    }

    #endregion Methods
}
