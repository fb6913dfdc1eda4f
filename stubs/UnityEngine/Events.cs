// Stand-in for Unity's pointer events and scene loading (UnityEngine.EventSystems,
// UnityEngine.SceneManagement). Scenes are not written here: loading one prints its name.
using System;

namespace UnityEngine.EventSystems
{
    public class PointerEventData
    {
    }

    public interface IPointerDownHandler
    {
        void OnPointerDown(PointerEventData eventData);
    }

    public interface IPointerUpHandler
    {
        void OnPointerUp(PointerEventData eventData);
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static void LoadScene(string sceneName)
        {
            Console.WriteLine("Scene " + sceneName);
        }
    }
}
