/*
 * Produces a Regex for a search string, with or without RegexOptions, alongside an Enabled flag.
 */
namespace SCFiler2.UtilityInterface
{
	using System.Text.RegularExpressions;

	public interface IMigemo
	{
		bool Enabled { get; }
		Regex GetRegex(string searchString);
		Regex GetRegex(string searchString, RegexOptions option);
	}
}
