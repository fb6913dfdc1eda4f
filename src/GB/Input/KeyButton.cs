/*
 * Relays pointer presses on this UI element to the running emulator core: pressing reports the
 * serialized key held, and releasing reports it let go.
 */
using UnityEngine;
using UnityEngine.EventSystems;

namespace GB.Input
{
    public class KeyButton : MonoBehaviour, IPointerUpHandler, IPointerDownHandler
    {
        [SerializeField]
        private KeyCode key;
        public void OnPointerUp(PointerEventData eventData)
        {
            // Reaches the core through the shared loader, so a Loader2 must have run Awake first.
            Loader2.instance2.core.keyboard.JoyPadEvent(key, false);
        }

        public void OnPointerDown(PointerEventData eventData)
        {
            Loader2.instance2.core.keyboard.JoyPadEvent(key, true);
        }
    }
}
