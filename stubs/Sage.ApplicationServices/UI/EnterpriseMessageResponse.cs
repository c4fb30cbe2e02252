// Stand-in for the desktop host's application services: reads the responses' Xml that the host's board returns.
namespace Sage.ApplicationServices.UI
{
	using System;
	using System.Windows.Forms;
	using Sage.Messaging;

	/// <summary>
	/// The first success response's return parameters carry the answer: "ReturnValue", "DialogResult"
	/// and the dialog's named values. No success response gives empty values and DialogResult.None.
	/// </summary>
	public class EnterpriseMessageResponse : ITSDialogResponse
	{
		private readonly MessageResponseCollection _responses;

		public EnterpriseMessageResponse(string responsesXml)
		{
			_responses = new MessageResponseCollection(responsesXml);
		}

		public string ReturnValue => GetValue("ReturnValue");

		public DialogResult Result
		{
			get
			{
				DialogResult result;
				return Enum.TryParse(GetValue("DialogResult"), true, out result) ? result : DialogResult.None;
			}
		}

		public string GetValue(string name)
		{
			foreach (ISuccessResponse success in _responses.Successes)
			{
				IReturnParam param = success.ReturnParams?.Find(name);
				return param?.Value ?? string.Empty;
			}
			return string.Empty;
		}

		public void ThrowExceptionIfErrorExists()
		{
			_responses.ThrowExceptionIfErrorExists();
		}
	}
}
