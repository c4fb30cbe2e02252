/*
 * A Rhino.Licensing validator that takes its license as a hex string, turns it into ASCII,
 * decrypts it and keeps the result in memory for the base class to read through the License
 * property. SetLicence or the two-argument constructor supplies the text, while validation and
 * UserId come from the base class.
 */
using MelsaLor.Licensing.Validator;
using MelsaLor.Licensing.Validator.Helpers;
using Teltera.Core.Helpers.Security;
using Newtonsoft.Json;
using Rhino.Licensing;
using System;
using System.Runtime.CompilerServices;

namespace Teltera.Licensing
{
	public partial class TelteraLicenseValidator : AbstractLicenseValidator, ITelteraLicenseValidator
	{
		/// <summary>
		/// Specifies a new public key for the license.
		/// </summary>
		private static string PublicKey { get; set; }

		private static string licensePath;

		private static string licensePlainText;

		private string _license;
		protected override string License
		{
			get => this._license;
			set => this._license = value;
		}
		
		/// <summary>
		/// Initializes a new instance of the <see cref="TelteraLicenseValidator"/> class.
		/// </summary>
		public TelteraLicenseValidator() :
			base(PublicKey)
		{
		}

		public TelteraLicenseValidator(string publicKey, string licenseEncrypted) :
			base(publicKey)
		{
			License = licenseEncrypted.FromHexStringToAscii().Decrypt();
		}

		public void SetLicence(string license)
		{
			License = license.FromHexStringToAscii().Decrypt();
		}

		public Guid GetUserId()
		{
			return UserId;
		}

		/// <summary>
		/// Reports false on any failure except RhinoLicensingException, which is rethrown so
		/// licensing errors still reach the caller.
		/// </summary>
		protected override bool HasExistingLicense()
		{
			try
			{
				if (TryLoadingLicenseValuesFromValidatedXml())
					return true;

				return false;
			}
			catch (RhinoLicensingException)
			{
				throw;
			}
			catch (Exception)
			{
				return false;
			}
		}
	}
}
