/*
 * On pointer release, asks the shared loader to replace the running core with one built from the
 * named resource.
 */
using UnityEngine;
using UnityEngine.EventSystems;

namespace GB.Input
{
    public class LoaderButton : MonoBehaviour, IPointerUpHandler
    {
        [SerializeField]
        private string name;
        public void OnPointerUp(PointerEventData eventData)
        {
            Loader2.instance2.Load(name);
        }

        
    }
}
