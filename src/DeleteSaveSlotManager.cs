/*
 * Deletes a save in two steps: DeleteSveSlot stores the slot and opens a confirm popup, then
 * ConfirmDelelte deletes that slot and refreshes the slot buttons.
 */
using UnityEngine;

public class DeleteSaveSlotManager : MonoBehaviour
{
	[SerializeField] private FileManager fileManager;
	[SerializeField] private GameObject deletePopup;
	[SerializeField] private SlotButtonSetter buttonSetter;


	int slotNumber;
	public void DeleteSveSlot(int slotNumber)
	{
		this.slotNumber = slotNumber;
		deletePopup.SetActive(true);
	}

	public void ConfirmDelelte()
	{
		fileManager.DeleteSave(slotNumber);
		buttonSetter.SetButtons();
	}
}
