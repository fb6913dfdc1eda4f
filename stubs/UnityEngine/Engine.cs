// Stand-in for the Unity engine's core types (UnityEngine), which do not run outside Unity.
// Only the members that Program calls are here; the player in stubs/Player plays the engine.
using System;
using System.IO;

namespace UnityEngine
{
    /// <summary>
    /// Base of everything the engine creates or loads.
    /// </summary>
    public class Object
    {
    }

    /// <summary>
    /// Base of the scripts placed in a scene. The player calls their Awake, Start, Update and
    /// OnApplicationQuit by name, as the engine does.
    /// </summary>
    public class MonoBehaviour : Object
    {
    }

    /// <summary>
    /// Marks a private field that the scene file sets.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field)]
    public class SerializeField : Attribute
    {
    }

    /// <summary>
    /// The keys that the joypad maps.
    /// </summary>
    public enum KeyCode
    {
        Return,
        RightShift,
        UpArrow,
        DownArrow,
        RightArrow,
        LeftArrow,
        X,
        Z
    }

    /// <summary>
    /// A resource file's raw content.
    /// </summary>
    public class TextAsset : Object
    {
        public byte[] bytes { get; }

        internal TextAsset(byte[] bytes)
        {
            this.bytes = bytes;
        }
    }

    public static class Resources
    {
        /// <summary>
        /// Reads Resources/&lt;path&gt;.bytes beside the program; null when there is none.
        /// </summary>
        public static Object Load(string path)
        {
            string file = Path.Combine(AppContext.BaseDirectory, "Resources", path + ".bytes");
            return File.Exists(file) ? new TextAsset(File.ReadAllBytes(file)) : null;
        }
    }

    public static class Application
    {
        /// <summary>
        /// A folder beside the program, made when first asked for.
        /// </summary>
        public static string persistentDataPath
        {
            get { return Directory.CreateDirectory(Path.Combine(AppContext.BaseDirectory, "persistent")).FullName; }
        }

        public static void Quit()
        {
            Environment.Exit(0);
        }
    }
}
