using System;
using UnityEngine;

[Serializable]
[CreateAssetMenu(fileName = "BoolValue" ,menuName = "ScriptableObjects/Values/Bool")]
public class BoolValue : ScriptableObject
{
    /// <summary>
    /// Holds a bool as an asset value shared by every reference.
    /// </summary>
    public bool value;
}
