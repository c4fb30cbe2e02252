using System;

namespace Sage.UI.AppShell
{
	/// <summary>
	/// Clients implement this interface to provide custom UI for
	/// editing and manipulating settings and associated logic.
	/// </summary>
	public interface ISettings
	{		
		/// <summary>
		/// Indicates whether the settings element can be used by the shell
		/// </summary>
		bool IsUsable { get; set; }

		/// <summary>
		/// Indicates whether the Settings are active (for view/edit)
		/// </summary>
		bool IsActive { get; set; }

		/// <summary>
		/// Indicates the document title relating to the settings.
		/// </summary>
		string DocumentTitle { get; set; }

		/// <summary>
		/// Indicates and permits setting the XML text for the settings.
		/// </summary>
		string XML { get; set; }

        /// <summary>
        /// When the XML property changes, the "context" client raises this event.
        /// Atribout arguments contain new XML.  This is required
        /// for seamless switching between views pertaining to these settings.
        /// </summary>
        event EventHandler<SettingsChangedEventArguments> SettingsChanged;
	}

	/// <summary>
	/// Event argurments containing the new settings as XML.
	/// </summary>
	[Serializable]
	public class SettingsChangedEventArguments : EventArgs
	{
		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="strXML">New XML for settings.</param>
		public SettingsChangedEventArguments(string strXML)
		{
			// The new XML is stored as given, with no check, so a null argument leaves the
			// property null.
			XML = strXML;
		}

		/// <summary>
		/// New XML for settings.
		/// </summary>
		public string XML { get; set; }
	}
}
