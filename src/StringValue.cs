/*
 * Asset wrapping one string so components can share it by reference.
 */
using System;
using UnityEngine;

[Serializable]
[CreateAssetMenu(fileName = "StringValue" ,menuName = "ScriptableObjects/Values/String")]
public class StringValue : ScriptableObject
{
    public string value;
}
