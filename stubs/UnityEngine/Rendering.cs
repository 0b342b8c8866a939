// Stand-in for Unity's rendering: textures on plain pixel arrays (with a real PNG encoder), render textures, Graphics, GL, sprites, sprite renderers and cameras.
using System;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Text;

namespace UnityEngine
{
    public enum TextureFormat { RGB24 = 3, RGBA32 = 4, ARGB32 = 5 }

    public enum FilterMode { Point, Bilinear, Trilinear }

    /// <summary>Pixels are stored row by row from the bottom-left corner.</summary>
    public class Texture : Object
    {
        internal int width_, height_;
        internal Color[] pixels;
        internal FilterMode filterMode_ = FilterMode.Bilinear;

        internal Texture(int width, int height)
        {
            width_ = width;
            height_ = height;
            pixels = new Color[width * height];
        }

        public virtual int width { get { return width_; } }

        public virtual int height { get { return height_; } }

        public FilterMode filterMode { get { return filterMode_; } set { filterMode_ = value; } }

        /// <summary>What a draw call sees: the pixels on the graphics card.</summary>
        internal virtual Color[] GpuPixels { get { return pixels; } }

        /// <summary>Samples at (u, v) in 0..1 from the bottom-left, bilinearly, clamped at the edges.</summary>
        internal Color Sample(Color[] data, float u, float v)
        {
            float fx = u * width_ - 0.5f, fy = v * height_ - 0.5f;
            int x0 = (int)Math.Floor(fx), y0 = (int)Math.Floor(fy);
            float tx = fx - x0, ty = fy - y0;
            Color bottom = Color.Lerp(At(data, x0, y0), At(data, x0 + 1, y0), tx);
            Color top = Color.Lerp(At(data, x0, y0 + 1), At(data, x0 + 1, y0 + 1), tx);
            return Color.Lerp(bottom, top, ty);
        }

        Color At(Color[] data, int x, int y)
        {
            return data[Mathf.Clamp(x, 0, width_ - 1) + Mathf.Clamp(y, 0, height_ - 1) * width_];
        }
    }

    /// <summary>
    /// A CPU copy (GetPixel, SetPixel, ReadPixels, EncodeToPNG) and the copy on the graphics card that
    /// draws use, which Apply updates. Eight bits a channel; RGB24 keeps no alpha.
    /// </summary>
    public class Texture2D : Texture
    {
        internal TextureFormat format_;
        internal Color[] uploaded;

        public Texture2D(int width, int height) : this(width, height, TextureFormat.RGBA32, true) { }

        public Texture2D(int width, int height, TextureFormat textureFormat, bool mipChain) : base(width, height)
        {
            format_ = textureFormat;
            Fill(Color.clear);
            uploaded = (Color[])pixels.Clone();
        }

        internal override Color[] GpuPixels { get { return uploaded; } }

        Color Store(Color c)
        {
            Color stored = (Color32)c;
            if (format_ == TextureFormat.RGB24) stored.a = 1f;
            return stored;
        }

        void Fill(Color c)
        {
            Color stored = Store(c);
            for (int i = 0; i < pixels.Length; i++) pixels[i] = stored;
        }

        /// <summary>Coordinates outside the texture wrap around (Unity's default Repeat wrap mode).</summary>
        int Index(int x, int y)
        {
            x %= width_;
            y %= height_;
            if (x < 0) x += width_;
            if (y < 0) y += height_;
            return x + y * width_;
        }

        public Color GetPixel(int x, int y) { return pixels[Index(x, y)]; }

        public void SetPixel(int x, int y, Color color) { pixels[Index(x, y)] = Store(color); }

        public Color[] GetPixels() { return (Color[])pixels.Clone(); }

        /// <summary>Copies the CPU pixels to the graphics card (mipmaps are not kept).</summary>
        public void Apply(bool updateMipmaps = true, bool makeNoLongerReadable = false)
        {
            Array.Copy(pixels, uploaded, pixels.Length);
        }

        /// <summary>New size; the old contents are lost, as in Unity.</summary>
        public bool Resize(int width, int height)
        {
            width_ = width;
            height_ = height;
            pixels = new Color[width * height];
            Fill(Color.clear);
            uploaded = (Color[])pixels.Clone();
            return true;
        }

        /// <summary>
        /// Reads a block of the active render target (or of the screen, which shows nothing: opaque
        /// black) into the CPU copy at (destX, destY). Parts outside either texture are skipped.
        /// </summary>
        public void ReadPixels(Rect source, int destX, int destY, bool recalculateMipMaps = true)
        {
            RenderTexture target = RenderTexture.active;
            int sw = target != null ? target.width_ : Screen.width;
            int sh = target != null ? target.height_ : Screen.height;
            int x0 = (int)source.x, y0 = (int)source.y, w = (int)source.width, h = (int)source.height;
            for (int j = 0; j < h; j++)
            {
                int sy = y0 + j, dy = destY + j;
                if (sy < 0 || sy >= sh || dy < 0 || dy >= height_) continue;
                for (int i = 0; i < w; i++)
                {
                    int sx = x0 + i, dx = destX + i;
                    if (sx < 0 || sx >= sw || dx < 0 || dx >= width_) continue;
                    pixels[dx + dy * width_] = Store(target != null ? target.pixels[sx + sy * sw] : Color.black);
                }
            }
        }

        /// <summary>The CPU pixels as a PNG file: 8-bit RGBA, rows from the top.</summary>
        public byte[] EncodeToPNG()
        {
            byte[] raw = new byte[(width_ * 4 + 1) * height_];
            int k = 0;
            for (int y = height_ - 1; y >= 0; y--)
            {
                raw[k++] = 0;
                for (int x = 0; x < width_; x++)
                {
                    Color32 c = pixels[x + y * width_];
                    raw[k++] = c.r;
                    raw[k++] = c.g;
                    raw[k++] = c.b;
                    raw[k++] = c.a;
                }
            }
            MemoryStream packed = new MemoryStream();
            using (ZLibStream z = new ZLibStream(packed, CompressionLevel.Optimal, true)) z.Write(raw, 0, raw.Length);

            byte[] header = new byte[13];
            PutUInt32(header, 0, (uint)width_);
            PutUInt32(header, 4, (uint)height_);
            header[8] = 8;
            header[9] = 6;

            MemoryStream png = new MemoryStream();
            png.Write(new byte[] { 137, 80, 78, 71, 13, 10, 26, 10 }, 0, 8);
            WriteChunk(png, "IHDR", header);
            WriteChunk(png, "IDAT", packed.ToArray());
            WriteChunk(png, "IEND", new byte[0]);
            return png.ToArray();
        }

        static readonly uint[] crcTable = MakeCrcTable();

        static uint[] MakeCrcTable()
        {
            uint[] table = new uint[256];
            for (uint n = 0; n < 256; n++)
            {
                uint c = n;
                for (int k = 0; k < 8; k++) c = (c & 1) != 0 ? 0xEDB88320u ^ (c >> 1) : c >> 1;
                table[n] = c;
            }
            return table;
        }

        static uint Crc(uint crc, byte[] data)
        {
            foreach (byte b in data) crc = crcTable[(crc ^ b) & 0xFF] ^ (crc >> 8);
            return crc;
        }

        static void PutUInt32(byte[] buffer, int offset, uint value)
        {
            buffer[offset] = (byte)(value >> 24);
            buffer[offset + 1] = (byte)(value >> 16);
            buffer[offset + 2] = (byte)(value >> 8);
            buffer[offset + 3] = (byte)value;
        }

        static void WriteChunk(Stream s, string type, byte[] data)
        {
            byte[] word = new byte[4];
            byte[] name = Encoding.ASCII.GetBytes(type);
            PutUInt32(word, 0, (uint)data.Length);
            s.Write(word, 0, 4);
            s.Write(name, 0, 4);
            s.Write(data, 0, data.Length);
            PutUInt32(word, 0, Crc(Crc(0xFFFFFFFFu, name), data) ^ 0xFFFFFFFFu);
            s.Write(word, 0, 4);
        }
    }

    /// <summary>A render target; its pixels live on the graphics card only.</summary>
    public class RenderTexture : Texture
    {
        public RenderTexture(int width, int height, int depth) : base(width, height) { }

        /// <summary>Where draws go and where ReadPixels reads from; null means the screen.</summary>
        public static RenderTexture active { get; set; }
    }

    public static class Graphics
    {
        public static void SetRenderTarget(RenderTexture rt) { RenderTexture.active = rt; }

        /// <summary>
        /// Draws the texture into the active render target over screenRect, given in the space GL's
        /// pixel matrix sets; the texture's top row lands at screenRect's yMin side. Each covered target
        /// pixel samples the texture bilinearly and replaces what was there. The screen shows
        /// nothing, so drawing without a target has no effect.
        /// </summary>
        public static void DrawTexture(Rect screenRect, Texture texture)
        {
            RenderTexture target = RenderTexture.active;
            if (target == null || texture == null || screenRect.width == 0 || screenRect.height == 0) return;
            int w = target.width_, h = target.height_;
            float left, right, bottom, top;
            GL.Matrix(w, h, out left, out right, out bottom, out top);
            Color[] source = (Color[])texture.GpuPixels.Clone();
            for (int py = 0; py < h; py++)
            {
                float across = (bottom + (py + 0.5f) / h * (top - bottom) - screenRect.y) / screenRect.height;
                if (across < 0 || across >= 1) continue;
                for (int px = 0; px < w; px++)
                {
                    float along = (left + (px + 0.5f) / w * (right - left) - screenRect.x) / screenRect.width;
                    if (along < 0 || along >= 1) continue;
                    target.pixels[px + py * w] = texture.Sample(source, along, 1f - across);
                }
            }
        }
    }

    public static class GL
    {
        static bool loaded;
        static float left, right, bottom, top;

        /// <summary>Maps x from left to right and y from bottom to top across the render target.</summary>
        public static void LoadPixelMatrix(float left, float right, float bottom, float top)
        {
            GL.left = left;
            GL.right = right;
            GL.bottom = bottom;
            GL.top = top;
            loaded = true;
        }

        /// <summary>Until a matrix is loaded, one unit is one pixel of the target from its bottom-left.</summary>
        internal static void Matrix(int width, int height, out float l, out float r, out float b, out float t)
        {
            if (loaded) { l = left; r = right; b = bottom; t = top; }
            else { l = 0; r = width; b = 0; t = height; }
        }

        public static void Clear(bool clearDepth, bool clearColor, Color backgroundColor, float depth = 1f)
        {
            RenderTexture target = RenderTexture.active;
            if (!clearColor || target == null) return;
            for (int i = 0; i < target.pixels.Length; i++) target.pixels[i] = backgroundColor;
        }
    }

    public sealed class Sprite : Object
    {
        Texture2D texture_;

        Sprite() { }

        public Texture2D texture { get { return texture_; } }

        public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot)
        {
            return new Sprite { texture_ = texture };
        }

        internal static string Label(Sprite sprite)
        {
            if (sprite == null) return "none";
            return sprite.name.Length > 0 ? sprite.name : "unnamed";
        }
    }

    public class SpriteRenderer : Component
    {
        internal Sprite sprite_;
        internal Color color_ = Color.white;

        public Sprite sprite { get { return sprite_; } set { sprite_ = value; } }

        public Color color { get { return color_; } set { color_ = value; } }

        internal override string Describe()
        {
            return "sprite " + Sprite.Label(sprite_) + " " + color_;
        }
    }

    public class Camera : Behaviour
    {
        internal float orthographicSize_ = 5f;

        public float orthographicSize { get { return orthographicSize_; } set { orthographicSize_ = value; } }

        /// <summary>The first enabled camera on an active object tagged MainCamera, else the first enabled one, else any.</summary>
        public static Camera main
        {
            get
            {
                Camera[] all = FindObjectsOfType<Camera>();
                Camera firstEnabled = null;
                foreach (Camera c in all)
                {
                    if (!c.enabled) continue;
                    if (c.tag == "MainCamera") return c;
                    if (firstEnabled == null) firstEnabled = c;
                }
                if (firstEnabled != null) return firstEnabled;
                return all.Length > 0 ? all[0] : null;
            }
        }

        internal override string Describe()
        {
            return "camera size " + orthographicSize_.ToString(CultureInfo.InvariantCulture);
        }
    }
}
