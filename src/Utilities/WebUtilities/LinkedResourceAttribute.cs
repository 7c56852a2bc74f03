namespace Utilities.WebUtilities;

/// <summary>
/// Links an enum member to a resource, such as a share page's base URL.
/// </summary>
[AttributeUsage(AttributeTargets.Field)]
public class LinkedResourceAttribute(string linkedResource) : Attribute
{
	public string LinkedResource { get; } = linkedResource;
}
