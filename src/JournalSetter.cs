/*
 * Rebuilds the journal's to-do and done lists from the quest stage numbers held in act1Variables.
 * SetJournalEntries clears both lists, adds the standing Festival goal, then compares each quest
 * counter against fixed values so that each quest contributes at most one entry.
 */
using UnityEngine;

public class JournalSetter: MonoBehaviour
{
    [SerializeField] private Act1Variables act1Variables;
    [SerializeField] private CheckList journal;

    public void SetJournalEntries()
    {
        // Clearing first means repeated calls rebuild the lists rather than append, so no entry is
        // duplicated.
        journal.todo.Clear();
        journal.done.Clear();

        // Added unconditionally, so the to-do list holds at least this line after every call.
        journal.todo.Add("Gather all size representatives for the Festival.");


        // Only stages 1, 2 and 4 have a to-do line; stages 0 and 3 show nothing for this quest,
        // and 5 appears under done.
        if (act1Variables.theScaredCrab == 1)
        {
            journal.todo.Add("The Scared Crab:  Find a Dance Teacher for Scared Crab.");
        }

        if (act1Variables.theScaredCrab == 2)
        {
            journal.todo.Add("The Scared Crab:  Return to Scared Crab and tell him about his new teacher.");
        }

        if (act1Variables.theScaredCrab == 4)
        {
            journal.todo.Add("The Scared Crab:  Find the ingredients for Dance Teacher Crab´s special potion.");
        }

        if (act1Variables.SpiritualAdv == 1)
        {
            journal.todo.Add("Spiritual Advancement:\tObtain higher spiritual Understanding.");
        }

        if (act1Variables.SpiritualAdv == 2)
        {
            journal.todo.Add("Spiritual Advancement: Get Old Man Crab some food from the Restaurant.");
        }

        if (act1Variables.SpiritualAdv == 3)
        {
            journal.todo.Add("Spiritual Advancement: Deliver the Food to Old Man Crab.");
        }

        // Stages 1 through 4 share one line; for example 3 passes both bounds, while 5 falls to
        // the next check.
        if (act1Variables.theNobleCrab >= 1 && act1Variables.theNobleCrab <= 4)
        {
            journal.todo.Add("The Noble Crab: Find Noble Crab and talk to him.");
        }

        if (act1Variables.theNobleCrab ==5)
        {
            journal.todo.Add("The Noble Crab: Find out Noble Crabs true name and talk to him again.");
        }

        if (act1Variables.theNobleCrab == 6)
        {
            journal.todo.Add("The Noble Crab: You found out Noble Crabs true name.Time to Talk to him.");
        }

        // UberCrab stage 2 matches neither this nor the done check, so it shows no entry.
        if (act1Variables.UberCrab == 1)
        {
            journal.todo.Add("Find the UberCrab");
        }

        

        // Done stages sit above each quest's to-do stages, so a quest never appears in both lists.
        if (act1Variables.theScaredCrab == 5)
        {
            journal.done.Add("The Scared Crab: You have conviced Scared Crab to come to the Festival!");
        }

        // SpiritualAdv has two finished outcomes, 4 and 5, each with its own line.
        if (act1Variables.SpiritualAdv == 4)
        {
            journal.done.Add("Spiritual Advancement: You are spiritually older than other crabs.");
        }

        if (act1Variables.SpiritualAdv == 5)
        {
            journal.done.Add("Spiritual Advancement: Your spirit is unmatched by ordinary crabs!");
        }

        if (act1Variables.theNobleCrab == 7)
        {
            journal.done.Add("The Noble Crab: You have convinced Noble Crab to come to the Festival!");
        }

        if (act1Variables.UberCrab == 3)
        {
            journal.done.Add("You have found the UberCrab!");
        }
    }


}
