// Stand-in for Fungus's Flowchart: a store of named Boolean and Integer variables, with no
// blocks or commands.
using System.Collections.Generic;
using UnityEngine;

namespace Fungus
{
	public class Flowchart : MonoBehaviour
	{
		readonly Dictionary<string, object> variables = new Dictionary<string, object>();
		public void SetBooleanVariable(string key, bool value) => variables[key] = value;
		public void SetIntegerVariable(string key, int value) => variables[key] = value;
		public bool GetBooleanVariable(string key) => variables.GetValueOrDefault(key) is true;
		public int GetIntegerVariable(string key) => variables.GetValueOrDefault(key) is int i ? i : 0;
		public bool HasVariable(string key) => variables.ContainsKey(key);
	}
}
