/*
 * Declares an empty class whose protected Execute method does nothing.
 */
namespace Substantive.Blazor.WebShare;

public class _Imports
{
	protected void Execute()
	{
	}
}
