/*
 * Query parameters for an API call, joined by ToString into name=value pairs separated by "&",
 * e.g. aid=1&pids=2, or null when empty; names and values are written as given.
 */
using System.Collections.Generic;
using System.Text;

namespace vkUpploaderLib
{
	public class ParametersCollection
	{
		private Dictionary<string, string> _parameters;

		public ParametersCollection()
		{
			_parameters = new Dictionary<string, string>();
		}

		public void Add(string paramName, string value)
		{ 
			// Adding the same name twice throws ArgumentException.
			_parameters.Add(paramName, value); 
		}

		public override string ToString()
		{
			StringBuilder sb = new StringBuilder();
			foreach (var item in _parameters)
				sb.AppendFormat("{0}={1}&", item.Key, item.Value);
			if (sb.Length == 0)
				return null;
			else
				return sb.ToString(0, sb.Length - 1);
		}
	}
}
