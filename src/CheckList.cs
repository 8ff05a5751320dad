/*
 * An asset that holds two lists of strings, one for things to do and one for things done.
 */
using System.Collections.Generic;
using UnityEngine;

[CreateAssetMenu(fileName = "CheckList", menuName = "ScriptableObjects/CheckList")]
public class CheckList : ScriptableObject
{
    public List<string> todo;
    public List<string> done;
}
