using System;
using UnityEngine;

[Serializable]
[CreateAssetMenu(fileName = "FloatValue" ,menuName = "ScriptableObjects/Values/Float")]
public class FloatValue : ScriptableObject
{
    /// <summary>
    /// Holds a float as an asset value shared by every reference.
    /// </summary>
    public float value;
}
