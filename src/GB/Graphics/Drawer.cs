using UnityEngine;
using UnityEngine.UI;

namespace GB.Graphics
{
    /// <summary>
    /// Shows the 160x144 frame: a texture on the scene's RawImage, filled once a frame.
    /// </summary>
    public class Drawer : MonoBehaviour
    {
        public const int Width = 160;
        public const int Height = 144;

        [SerializeField]
        private RawImage screen;

        private Texture2D texture;
        private Color32[] pixels = new Color32[Width * Height];

        /// <summary>
        /// Shades 0 to 3: white, light grey, dark grey, black.
        /// </summary>
        private static readonly Color32[] shades =
        {
            new Color32(255, 255, 255, 255),
            new Color32(170, 170, 170, 255),
            new Color32(85, 85, 85, 255),
            new Color32(0, 0, 0, 255)
        };

        void Awake()
        {
            texture = new Texture2D(Width, Height);
            screen.texture = texture;
        }

        /// <summary>
        /// Takes a finished frame of shades, top row first, into the texture, whose rows run from
        /// the bottom up.
        /// </summary>
        public void DrawFrame(int[] frame)
        {
            for (int y = 0; y < Height; y++)
            {
                for (int x = 0; x < Width; x++)
                {
                    pixels[(Height - 1 - y) * Width + x] = shades[frame[y * Width + x]];
                }
            }
            texture.SetPixels32(pixels);
            texture.Apply();
        }
    }
}
