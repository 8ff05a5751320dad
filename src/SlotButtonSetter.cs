/*
 * For each of three save slots, shows either its filled or its empty object, depending on whether
 * FileManager reports a save for that slot number. The check reruns each time this object is
 * enabled.
 */
using UnityEngine;
using UnityEngine.UI;

public class SlotButtonSetter : MonoBehaviour
{
    [SerializeField] private FileManager fileManager;
    [SerializeField] private GameObject saveSlot1Empty;
    [SerializeField] private GameObject saveSlot1;
    [SerializeField] private GameObject saveSlot2Empty;
    [SerializeField] private GameObject saveSlot2;
    [SerializeField] private GameObject saveSlot3Empty;
    [SerializeField] private GameObject saveSlot3;

    private void OnEnable()
    {
        SetButtons();
    }

    /// <summary>
    /// Public, so the slots can also be refreshed without re-enabling the object.
    /// </summary>
    public void SetButtons()
    {
        bool slot1 = fileManager.CheckForSave(1);
        bool slot2 = fileManager.CheckForSave(2);
        bool slot3 = fileManager.CheckForSave(3);

        // Each pair gets opposite states, so one object per slot is active.
        saveSlot1Empty.SetActive(!slot1);
        saveSlot1.SetActive(slot1);
        saveSlot2Empty.SetActive(!slot2);
        saveSlot2.SetActive(slot2);
        saveSlot3Empty.SetActive(!slot3);
        saveSlot3.SetActive(slot3);
    }

}
