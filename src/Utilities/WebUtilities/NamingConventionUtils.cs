/*
 * Maps each VariableNamingPolicy to a name conversion, delegating five of the six policies to the
 * matching built-in System.Text.Json naming policy; values outside the enum throw.
 */
using System.Text.Json;

namespace Utilities.WebUtilities;

internal class NamingConventionUtils
{
	public enum VariableNamingPolicy
	{
		/// <summary>
		/// Numbering starts at 1, so default(VariableNamingPolicy), which is 0, matches no case and
		/// throws ArgumentOutOfRangeException. For example, "ShareUrl" becomes "share_url" under
		/// SnakeCaseLower.
		/// </summary>
		PascalCase = 1,
		CamelCase = 2,
		KebabCaseLower = 3,
		KebabCaseUpper = 4,
		SnakeCaseLower = 5,
		SnakeCaseUpper = 6,
	}

	/// <summary>
	/// Converts a name under the policy; PascalCase keeps it as it is.
	/// </summary>
	public static string ConvertName(string name, VariableNamingPolicy policy)
	{
		return policy switch
		{
			VariableNamingPolicy.PascalCase => name,
			VariableNamingPolicy.CamelCase => JsonNamingPolicy.CamelCase.ConvertName(name),
			VariableNamingPolicy.KebabCaseLower => JsonNamingPolicy.KebabCaseLower.ConvertName(name),
			VariableNamingPolicy.KebabCaseUpper => JsonNamingPolicy.KebabCaseUpper.ConvertName(name),
			VariableNamingPolicy.SnakeCaseLower => JsonNamingPolicy.SnakeCaseLower.ConvertName(name),
			VariableNamingPolicy.SnakeCaseUpper => JsonNamingPolicy.SnakeCaseUpper.ConvertName(name),
			_ => throw new ArgumentOutOfRangeException(nameof(policy)),
		};
	}
}
