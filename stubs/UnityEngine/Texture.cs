// Stand-in for Unity's textures and UI image (UnityEngine, UnityEngine.UI). There is no GPU
// here: a texture keeps its pixels in memory, and the player reads them to show the screen.
namespace UnityEngine
{
    public struct Color32
    {
        public byte r;
        public byte g;
        public byte b;
        public byte a;

        public Color32(byte r, byte g, byte b, byte a)
        {
            this.r = r;
            this.g = g;
            this.b = b;
            this.a = a;
        }
    }

    public class Texture : Object
    {
        public int width { get; protected set; }
        public int height { get; protected set; }
    }

    /// <summary>
    /// Pixels are kept row by row from the bottom row up, as Unity keeps them.
    /// </summary>
    public class Texture2D : Texture
    {
        private Color32[] pixels;

        public Texture2D(int width, int height)
        {
            this.width = width;
            this.height = height;
            pixels = new Color32[width * height];
        }

        public void SetPixels32(Color32[] colors)
        {
            colors.CopyTo(pixels, 0);
        }

        /// <summary>
        /// Uploads the pixels to the GPU in Unity; the pixels here are already what is shown.
        /// </summary>
        public void Apply()
        {
        }

        public Color32[] GetPixels32()
        {
            return (Color32[])pixels.Clone();
        }
    }

    namespace UI
    {
        public class RawImage : Object
        {
            public Texture texture { get; set; }
        }
    }
}
