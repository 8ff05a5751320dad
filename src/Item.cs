using UnityEngine;
using UnityEngine.Events;

[CreateAssetMenu(fileName = "Item", menuName = "ScriptableObjects/Inventory/Item")]
public class Item : ScriptableObject
{
    public string ItemName;
    public string description;
    public Sprite sprite;
    /// <summary>
    /// Only interactable items show the use button, which runs action.
    /// </summary>
    public bool interactable;
    public UnityEvent action;
}
