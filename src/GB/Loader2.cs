/*
 * Owns the one emulator core in the scene. It builds the core from a text resource at start or on
 * request, and steps it every frame while it is initialized. It saves the core's SRAM before
 * replacing it and when the application quits.
 */
using UnityEngine;
using GB.Graphics;
namespace GB
{
    public class Loader2 : MonoBehaviour
    {
        public static Loader2 instance2;
        [SerializeField]
        public Drawer drawer;
        public Core core;
        
        KeyCode[] keys;

        void Awake()
        {
            // Only the first loader to wake becomes the shared instance; later copies are not
            // reachable through it.
            if (instance2 == null) { instance2 = this; }
        }

        private void Start()
        {
            Load("CPU1");
            
        }

        public void Load(string path)
        {
            if(core!=null)
            {
                SaveSRAM();
                core.initialized = false;
            }
            // Resources.Load gives null for a missing path, and the cast gives null for a non-text
            // asset; either null goes to Core.
            core = new Core(Resources.Load(path) as TextAsset, drawer);            
            core.Start();
            
        }

        // Update is called once per frame
        void Update()
        {
            if (core.initialized)
            {
                core.Run();
               
            }
        }

        private void SaveSRAM()
        {
            if(core.initialized)
            {
                core.memory.SaveSRAM();
            }
        }

        private void OnApplicationQuit()
        {
            SaveSRAM();
        }

       
    }
}
