/*
 * Maps Item assets to integer IDs by their position in the items array and keeps those IDs in a
 * shared Inventory asset. Adding and removing both resolve the ID through GetItemId first and log
 * an error when the item is not in the array.
 */
using UnityEngine;

[CreateAssetMenu(fileName = "ItemDatabase", menuName = "ScriptableObjects/Inventory/ItemDatabase")]
public class ItemDatabase : ScriptableObject
{
    public Item[] items;
    public Inventory inventory;

    public void AddItemToInventory(Item item)
    {
        // IDs are array positions, so with items [A, B, C], adding C stores 2; reordering the
        // array changes what stored IDs refer to.
        int itemId = GetItemId(item);
        if (itemId != -1)
        {
            inventory.itemIDs.Add(itemId);
        }
        else
        {
            Debug.LogError("Item not found! help uwu i cry");
        }
    }

    public void RemoveItemFromInventory(Item item)
    {
        int itemId = GetItemId(item);

        if (itemId != -1)
        {
            // Remove returning false means the item exists in the database but its ID was not
            // held.
            if (!inventory.itemIDs.Remove(itemId))
            {
                Debug.LogWarning("Item was not in Inventory");
            }
        }
        else
        {
            Debug.LogError("Item not found in Database! help uwu i cry");
        }
    }

    public int GetItemId(Item item)
    {
        for (int i = 0; i < items.Length; i++)
        {
            if (items[i] == item)
            {
                return i;
            }
        }
        return -1;  // Item not found
    }

    public void ClearInventory()
    {
        inventory.itemIDs.Clear();
    }
}
