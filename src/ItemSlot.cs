/*
 * One inventory button: Setup stores its item and owning InventoryManager and shows the item's
 * sprite, and UI selection reports the item to the manager; deselection does nothing.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class ItemSlot : MonoBehaviour, ISelectHandler, IDeselectHandler
{
	private InventoryManager inventoryManager;
	private Item item;
	private Button thisButton;
	
	[SerializeField] private Image image;
	
	public void Setup(Item item, InventoryManager inventoryManager)
	{
		thisButton = GetComponent<Button>();
		
		this.item = item;
		this.inventoryManager = inventoryManager;
		image.sprite = item.sprite;
	}
	
	public void OnSelect(BaseEventData eventData)
	{
		inventoryManager.ItemSelect(item);
	}

	public void OnDeselect(BaseEventData eventData)
	{
	}
}
