using System.Collections.Generic;
using UnityEngine;

[CreateAssetMenu(fileName = "Inventory", menuName = "ScriptableObjects/Inventory/Inventory")]
public class Inventory : ScriptableObject
{
    /// <summary>
    /// Each entry is an index into ItemDatabase.items.
    /// </summary>
    public List<int> itemIDs;
}
