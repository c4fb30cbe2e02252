/*
 * Maps the command names spCustomLists and spSections to stored-procedure call strings taken from
 * StoredProc. The public constructor uses the static accounting strings. The internal one asks a
 * StoredProc bound to a ConnectionManager, which switches to the bare TimberlineOffice form when
 * that connection is in use.
 */
using System;
using System.Globalization;
using Sage.Data.AOF;

namespace Sage.Business.CRE
{
	public class FormatCommandProvider : IDbCommands
	{
		private string _spCustomLists;
		private string _spSections;
	
		public FormatCommandProvider()
		{
			_spCustomLists =
				String.Format(CultureInfo.CurrentCulture, "{0}", StoredProc.StaticAccountingCustomListsSp);
			_spSections =
				String.Format(CultureInfo.CurrentCulture, "{0}", StoredProc.StaticAccountingSectionsSp);
		}

		internal FormatCommandProvider(ConnectionManager manager)
		{
			StoredProc storedProc = new StoredProc(manager);
			_spCustomLists =
				String.Format(CultureInfo.CurrentCulture, "{0}", storedProc.AccountingCustomListsSp);
			_spSections =
				String.Format("{0}", storedProc.AccountingSectionsSp);
		}
		public string Command(string commandName)
		{
			string returnValue = "";

			switch(commandName)
			{
				case "spCustomLists":
					returnValue = _spCustomLists;
					break;
				case "spSections":
					returnValue = _spSections;
					break;
				// Names are matched exactly, case included; any other name throws
				// ArgumentException.
				default:
					string exceptionString =
						String.Format(CultureInfo.CurrentCulture, "Command {0} is not recognized the FormatCommandProvider type", commandName);
					throw new ArgumentException(exceptionString);
			}
			return returnValue;
		}
	}
}
