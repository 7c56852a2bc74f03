namespace Utilities.WebUtilities;

public static class UriUtils
{
	/// <summary>
	/// Appends each property of values as an escaped camelCase query pair, in declaration order;
	/// null or empty values are left out.
	/// </summary>
	public static string CreateUri(string baseUrl, object values)
	{
		var pairs = values.GetType().GetProperties()
			.Select(p => (Key: p.Name, Value: p.GetValue(values)?.ToString()))
			.Where(p => !string.IsNullOrEmpty(p.Value))
			.Select(p => NamingConventionUtils.ConvertName(p.Key, NamingConventionUtils.VariableNamingPolicy.CamelCase) + "=" + Uri.EscapeDataString(p.Value));

		return baseUrl + "?" + string.Join("&", pairs);
	}

	public static string CreateEmailUri(string subject, string body)
	{
		return "mailto:?subject=" + Uri.EscapeDataString(subject) + "&body=" + Uri.EscapeDataString(body);
	}

	public static string CreateSmsUri(string body, string phoneNumber)
	{
		return "sms:" + phoneNumber + "?body=" + Uri.EscapeDataString(body);
	}

	/// <summary>
	/// Each extension number follows a comma, which dials a pause.
	/// </summary>
	public static string CreateTelUri(string phoneNumber, params string[] extensionNumbers)
	{
		return "tel:" + phoneNumber + string.Concat(extensionNumbers.Select(e => "," + e));
	}
}
