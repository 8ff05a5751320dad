/*
 * Asset holding a single player position that components can share.
 */
using System;
using UnityEngine;

[Serializable]
[CreateAssetMenu(fileName = "PlayerData", menuName = "ScriptableObjects/PlayerData")]
public class PlayerData : ScriptableObject
{
    public Vector3 position;
}
