/*
 * Rebuilds the inventory from Act 1 progress: SetItems clears the database's inventory, always
 * adds the journal and representatives list, then adds each other item whose flag or counter in
 * Act1Variables marks it as held.
 */
using UnityEngine;

public class InventoryItemSetter : MonoBehaviour
{

	[SerializeField] private Act1Variables act1Variables;
	[SerializeField] private ItemDatabase database;

	[SerializeField] private Item journal;
	[SerializeField] private Item ingredientList;
	[SerializeField] private Item representativesList;
	[SerializeField] private Item pearlDust;
	[SerializeField] private Item deepSeaPearl;
	[SerializeField] private Item crabSoulExtract;
	[SerializeField] private Item crabnjaFruit;
	[SerializeField] private Item prawnGum;
	[SerializeField] private Item eatPreyLove;

	[SerializeField] private Item lobsterBook;

	[SerializeField] private Item meal;
	
	
	

	public void SetItems()
	{
		database.ClearInventory();

		database.AddItemToInventory(journal);
		database.AddItemToInventory(representativesList);

		// The ingredient list is held from scaredCrab stage 4 on; e.g. 4 and 5 add it, 3 does not.
		if (act1Variables.theScaredCrab >= 4)
		{
			database.AddItemToInventory(ingredientList);
		}
		if (act1Variables.hasPearlDust)
		{
			database.AddItemToInventory(pearlDust);
		}
		if (act1Variables.hasPearl)
		{
			database.AddItemToInventory(deepSeaPearl );
		}
		if (act1Variables.hasCrabSoul)
		{
			database.AddItemToInventory(crabSoulExtract );
		}
		if (act1Variables.hasCrabnja)
		{
			database.AddItemToInventory(crabnjaFruit );
		}
		if (act1Variables.hasPrawngum)
		{
			database.AddItemToInventory(prawnGum );
		}
		// hasBook maps to the eatPreyLove item, not to the journal.
		if (act1Variables.hasBook)
		{
			database.AddItemToInventory(eatPreyLove );
		}
		if (act1Variables.hasLobsterBook)
		{
			database.AddItemToInventory(lobsterBook );
		}
		
		// Only the exact value 3 adds the meal; 2 or 4 do not.
		if (act1Variables.SpiritualAdv == 3)
		{
			database.AddItemToInventory(meal);
		}
	}
}
