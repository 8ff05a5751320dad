/*
 * Allows clicking and highlighting of this object on enable only if act1Variables.TalkedToBoss is
 * set; EnableInventory turns both on regardless of that flag.
 */
using UnityEngine;

public class MannyClickInhibitorHandler : MonoBehaviour
{
    [SerializeField] private Act1Variables act1Variables;
    [SerializeField] private ClickableObject clickableObject;
    [SerializeField] private ObjectHighlight highlight;

    private void OnEnable(){
        bool isActive = act1Variables.TalkedToBoss;
        clickableObject.active = isActive;
        highlight.active = isActive;
    }

    public void EnableInventory(){
        clickableObject.active = true;
        highlight.active = true;
    }
}
