namespace Utilities.WebUtilities;

internal class NamingConventionUtils
{
	/// <summary>
	/// The values start at 1, so the default of 0 matches none of the policies.
	/// </summary>
	public enum VariableNamingPolicy
	{
		PascalCase = 1,
		CamelCase = 2,
		KebabCaseLower = 3,
		KebabCaseUpper = 4,
		SnakeCaseLower = 5,
		SnakeCaseUpper = 6,
	}
}
