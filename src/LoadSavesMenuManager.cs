/*
 * Loading takes two steps: choosing a slot stores its number and shows the popup, then ConfirmLoad
 * loads that stored slot.
 */
using UnityEngine;
using UnityEngine.UI;

public class LoadSavesMenuManager : MonoBehaviour
{
    [SerializeField] private FileManager fileManager;
    [SerializeField] private GameObject savePopup;

    private int slotNumber;

    public void LoadSaveSlot(int slotNumber){
        this.slotNumber = slotNumber;
        savePopup.SetActive(true);
    }

    public void ConfirmLoad(){
        fileManager.LoadGame(slotNumber);
    }

}
