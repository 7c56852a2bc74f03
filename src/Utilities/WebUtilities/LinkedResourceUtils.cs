using System.Reflection;

namespace Utilities.WebUtilities;

public static class LinkedResourceUtils
{
	/// <summary>
	/// Returns the LinkedResource of an enum member, or null for a member that has none.
	/// </summary>
	public static string GetLinkedResource(Enum value)
	{
		return value.GetType().GetField(value.ToString())?.GetCustomAttribute<LinkedResourceAttribute>()?.LinkedResource;
	}
}
