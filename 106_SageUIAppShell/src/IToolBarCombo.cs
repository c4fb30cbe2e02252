/*
 * A button that also holds a list of string choices. Add and Clear edit the list, SelectItem picks
 * an entry by index, and ChoiceList exposes the entries as a StringCollection. TextBoxValue holds
 * the edit text, while Editable, PersistTextBoxValue, Width and the write-only Padding shape the
 * control.
 */
namespace Sage.UI.AppShell
{
	using System;
	using System.Runtime.InteropServices;
	using System.Collections.Specialized;
	using System.Drawing;

	[Guid ("0B2AB132-29AA-4db9-996B-FE1E4E43D25E")]
	[ComVisible (true)]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[AutomationProxy(true)]
	public interface IToolBarCombo : IToolBarButton
	{
		[DispId (1)] bool Editable {get;set;}

		[DispId (2)] void Clear();

		[DispId (3)] void Add(string text);

		[DispId (4)] string TextBoxValue {get; set;}

		[DispId (5)] Point Padding {set;}

		[DispId (6)] StringCollection ChoiceList {get;}
		[DispId (7)] bool PersistTextBoxValue {get; set;}

		[DispId (8)] void SelectItem(int listIndex);
		[DispId (9)] int Width { get; set;}
	}
}
