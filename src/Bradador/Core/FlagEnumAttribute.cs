using UnityEngine;

namespace Bradador.Core
{
	/// <summary>
	/// Attribute help class for visibility attribute.
	/// </summary>
	public class FlagEnumAttribute : PropertyAttribute { }
}
