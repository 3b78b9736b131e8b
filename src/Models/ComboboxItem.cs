/*
 * Pairs display text with a value and extra data for list controls.
 */
namespace ZenviLor.Models;

public class ComboboxItem
{
	public string Text { get; set; }
	public object Value { get; set; }

	public object Data { get; set; }

	/// <summary>
	/// List controls call ToString to get the label they show, so only Text is displayed.
	/// </summary>
	public override string ToString()
	{
		return Text;
	}
}
