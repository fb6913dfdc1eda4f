/*
 * Plain serializable holder of two flags and an int array, storable by Unity's serializer.
 */
using UnityEngine;
using UnityEngine.UI;

namespace GB
{
    namespace Graphics
    {
        [System.Serializable]
        public class TileData
        {
            public bool initialized;
            public bool transparent;
            public int[] tiles;
        }
    }
}
