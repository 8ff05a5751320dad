/*
 * Fills the journal's to-do and done texts from the checklist after JournalSetter refreshes the
 * entries, on Start and each enable.
 */
using TMPro;
using UnityEngine;


public class JournalManager : MonoBehaviour
{
	[SerializeField] private TextMeshProUGUI toDoText;
	[SerializeField] private TextMeshProUGUI doneText;
	[SerializeField] private CheckList checkList;

	[SerializeField] private JournalSetter journalSetter;

	void Start()
	{
		journalSetter.SetJournalEntries();
		setText();
	}

	private void OnEnable()
	{
		journalSetter.SetJournalEntries();
		setText();
	}

	public void setText()
	{
		// Entries are separated by a blank line.
		toDoText.text = string.Join("\n\n",checkList.todo);
		doneText.text = string.Join("\n\n",checkList.done);
	}
}
