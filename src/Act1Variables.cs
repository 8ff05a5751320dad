using System;
using UnityEngine;

[Serializable]
[CreateAssetMenu(fileName = "Act1Variables", menuName = "ScriptableObjects/Act1Variables")]
public class Act1Variables : ScriptableObject
{
    /// <summary>
    /// The story state of Act 1, shared by the scene handlers and copied to and from the Fungus
    /// flowchart by name.
    /// </summary>
    public bool doorDialog;
    public bool SeaHunterBook;
    public bool TalkedToBoss;
    public int GatheredCrab;
    public int theScaredCrab;
    public int SpiritualAdv;
    public bool hasBook;
    public bool Quest3Done;
    public bool ingredientList;
    public bool PerlaGone;
    public bool hasPearlDust;
    public bool hasPearl;
    public bool hasCrabSoul;
    public bool hasCrabnja;
    public bool hasPrawngum;
    public int theNobleCrab;
    public int UberCrab;
    public bool hasLobsterBook;
    public bool LobsterTipp;
    public bool Quest4Done;
}
