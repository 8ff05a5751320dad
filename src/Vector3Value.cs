/*
 * Asset wrapping one Vector3 so components can share it by reference.
 */
using System;
using UnityEngine;

[Serializable]
[CreateAssetMenu(fileName = "Vector3Value" ,menuName = "ScriptableObjects/Values/Vector3")]
public class Vector3Value : ScriptableObject
{
    public Vector3 value;
}
