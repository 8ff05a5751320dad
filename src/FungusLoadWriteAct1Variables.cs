/*
 * Copies twenty Act 1 story variables between an Act1Variables asset and a Fungus Flowchart:
 * LoadSOvariables pushes the asset's values into the flowchart, and SetSovariables pulls the
 * flowchart's values back into the asset. Both first run CheckVariables, which only logs an error
 * for each expected name the flowchart lacks and does not stop the copy. The name list in
 * CheckVariables and the two copy methods must be kept in step by hand; a variable added in one
 * place but not the others is left out of that copy without any error.
 */
using System.Collections.Generic;
using Fungus;
using UnityEngine;

public class FungusLoadWriteAct1Variables : MonoBehaviour
{
	public Act1Variables SO;
	public Flowchart flowchart;
	
	
	Dictionary<bool, string> boolDic;

	/// <summary>
	/// Each call uses the flowchart variable's name as its key and must match its type: integers
	/// for GatheredCrab, theScaredCrab, SpiritualAdv, theNobleCrab and UberCrab, booleans for the
	/// rest.
	/// </summary>
	public void LoadSOvariables()
	{
		CheckVariables();
		flowchart.SetBooleanVariable("doorDialog", SO.doorDialog);
		flowchart.SetBooleanVariable("SeaHunterBook", SO.SeaHunterBook);
		flowchart.SetBooleanVariable("TalkedToBoss", SO.TalkedToBoss);
		flowchart.SetIntegerVariable("GatheredCrab", SO.GatheredCrab);
		flowchart.SetIntegerVariable("theScaredCrab", SO.theScaredCrab);
		flowchart.SetIntegerVariable("SpiritualAdv", SO.SpiritualAdv);
		flowchart.SetBooleanVariable("hasBook", SO.hasBook);
		flowchart.SetBooleanVariable("Quest3Done", SO.Quest3Done);
		flowchart.SetBooleanVariable("ingredientList", SO.ingredientList);
		flowchart.SetBooleanVariable("PerlaGone", SO.PerlaGone);
		flowchart.SetBooleanVariable("hasPearlDust", SO.hasPearlDust);
		flowchart.SetBooleanVariable("hasPearl", SO.hasPearl);
		flowchart.SetBooleanVariable("hasCrabSoul", SO.hasCrabSoul);
		flowchart.SetBooleanVariable("hasCrabnja", SO.hasCrabnja);
		flowchart.SetBooleanVariable("hasPrawngum", SO.hasPrawngum);

		flowchart.SetIntegerVariable("theNobleCrab", SO.theNobleCrab);
		flowchart.SetIntegerVariable("UberCrab", SO.UberCrab);

		flowchart.SetBooleanVariable("hasLobsterBook", SO.hasLobsterBook);
		flowchart.SetBooleanVariable("LobsterTipp", SO.LobsterTipp);
		flowchart.SetBooleanVariable("Quest4Done", SO.Quest4Done);
	}

	/// <summary>
	/// Reverse of LoadSOvariables; changes the flowchart makes reach the scene handlers that read
	/// the asset only after this runs.
	/// </summary>
	public void SetSovariables()
	{
		CheckVariables();
		SO.doorDialog = flowchart.GetBooleanVariable("doorDialog");
		SO.SeaHunterBook = flowchart.GetBooleanVariable("SeaHunterBook");
		SO.TalkedToBoss = flowchart.GetBooleanVariable("TalkedToBoss");
		SO.GatheredCrab = flowchart.GetIntegerVariable("GatheredCrab");
		SO.theScaredCrab = flowchart.GetIntegerVariable("theScaredCrab");
		SO.SpiritualAdv = flowchart.GetIntegerVariable("SpiritualAdv");
		SO.hasBook = flowchart.GetBooleanVariable("hasBook");
		SO.Quest3Done = flowchart.GetBooleanVariable("Quest3Done");
		SO.ingredientList = flowchart.GetBooleanVariable("ingredientList");
		SO.PerlaGone = flowchart.GetBooleanVariable("PerlaGone");
		SO.hasPearlDust = flowchart.GetBooleanVariable("hasPearlDust");
		SO.hasPearl = flowchart.GetBooleanVariable("hasPearl");
		SO.hasCrabSoul = flowchart.GetBooleanVariable("hasCrabSoul");
		SO.hasCrabnja = flowchart.GetBooleanVariable("hasCrabnja");
		SO.hasPrawngum = flowchart.GetBooleanVariable("hasPrawngum");

		SO.theNobleCrab = flowchart.GetIntegerVariable("theNobleCrab");
		SO.UberCrab = flowchart.GetIntegerVariable("UberCrab");

		SO.hasLobsterBook = flowchart.GetBooleanVariable("hasLobsterBook");
		SO.LobsterTipp = flowchart.GetBooleanVariable("LobsterTipp");
		SO.Quest4Done = flowchart.GetBooleanVariable("Quest4Done");
	}

	/// <summary>
	/// Only checks; a missing name is logged with the flowchart's object name, and the copy goes on
	/// regardless.
	/// </summary>
	public void CheckVariables()
	{
		string[] vars = new string[] { "doorDialog", "SeaHunterBook", "TalkedToBoss", "GatheredCrab", "theScaredCrab", "SpiritualAdv", "hasBook", "Quest3Done", "ingredientList", "PerlaGone", "hasPearlDust","hasPearl", "hasCrabSoul", "hasCrabnja", "hasPrawngum", "theNobleCrab", "UberCrab", "hasLobsterBook", "LobsterTipp", "Quest4Done"};
		foreach (string s in vars)
		{
			if (!flowchart.HasVariable(s))
				Debug.LogError(s + " variable not found in "+flowchart.gameObject.name);
				
		}
	}
	
	// Start is called before the first frame update
	void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
