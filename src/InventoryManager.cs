/*
 * Drives the inventory screen: on Start and each enable it rebuilds the item list from Act 1
 * progress through InventoryItemSetter, spawns one ItemSlot per item id and clears the detail
 * panel. Selecting a slot calls ItemSelect, which fills the name and description, shows the use
 * button for interactable items and remembers the item so ActiveItemInvoke can run its action.
 */
using TMPro;
using UnityEngine;

public class InventoryManager : MonoBehaviour
{
	[SerializeField] private Inventory inventory;
	[SerializeField] private ItemDatabase itemDatabase;
	[SerializeField] private InventoryItemSetter inventoryItemSetter;

	[SerializeField] private TextMeshProUGUI itemDescriptionText;
	[SerializeField] private TextMeshProUGUI itemNameText;
	[SerializeField] private GameObject itemSlotPrefab;
	[SerializeField] private GameObject scrollPaneContents;
	[SerializeField] private GameObject useButton;

	private Item activeItem;

	private void Start()
	{
		SetItems();
		ItemDeselect();
	}

	private void OnEnable()
	{
		SetItems();
		ItemDeselect();
	}

	public void SetItems()
	{
		ClearItems();
		inventoryItemSetter.SetItems();

		foreach (int itemID in inventory.itemIDs)
		{
			// Item ids index directly into the database's item list, so each id must be a valid
			// position in it.
			Item item = itemDatabase.items[itemID];
			GameObject itemSlot = Instantiate(itemSlotPrefab, scrollPaneContents.transform.position, scrollPaneContents.transform.rotation);
			itemSlot.transform.SetParent(scrollPaneContents.transform);
			// Reparenting keeps the world scale by changing the local scale, so it is reset to 1
			// afterwards.
			itemSlot.transform.localScale = Vector3.one;
			itemSlot.GetComponent<ItemSlot>().Setup(item, this);
		}
	}

	public void ClearItems()
	{
		for (int i = 0; i < scrollPaneContents.transform.childCount; i++)
		{
			// Destroy is deferred to the end of the frame, so childCount stays fixed during the
			// loop and every child is removed.
			Destroy(scrollPaneContents.transform.GetChild(i).gameObject);
		}
	}
	
	public void ItemSelect(Item item)
	{
		itemDescriptionText.SetText(item.description);
		itemNameText.SetText(item.ItemName);
		useButton.SetActive(item.interactable);
		activeItem = item;
	}

	public void ItemDeselect()
	{
		itemDescriptionText.SetText("");
		itemNameText.SetText("");
		useButton.SetActive(false);
	}

	public void ActiveItemInvoke()
	{
		if (activeItem != null)
		{
			activeItem.action.Invoke();
		}
	}

}
