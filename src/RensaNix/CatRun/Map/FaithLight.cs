/*
 * Shows the sibling object named Light while the pointer is over this button, but only if the
 * button is interactable, and always hides it when the pointer leaves.
 */
namespace RensaNix.CatRun.Map
{
    using UnityEngine;
    using UnityEngine.EventSystems;

    public class FaithLight : MonoBehaviour, IPointerEnterHandler, IPointerExitHandler
    {
        public void OnPointerExit(PointerEventData eventData)
        {
            transform.parent.Find("Light").gameObject.SetActive(false);
        }

        public void OnPointerEnter(PointerEventData eventData)
        {
            if(GetComponent<UnityEngine.UI.Button>().interactable == true){
                 transform.parent.Find("Light").gameObject.SetActive(true);
            }
        }
    }
}
