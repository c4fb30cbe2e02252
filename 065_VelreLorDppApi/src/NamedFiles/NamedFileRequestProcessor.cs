using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AccountingCore.Models;
using VelreLor.AccountingCore.Properties;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net.Http.Headers;

namespace VelreLor.DppApi.NamedFiles
{
	public class NamedFileRequestProcessor : INamedFileRequestProcessor
	{
		#region Private Members

		private readonly ICtlFileLocationsRepository _ctlFileLocationsRepository;
		private readonly IPervasiveConnect _pervasiveConnect;
		private readonly INamedFileDictionary _namedFileDictionary;

		#endregion Private Members

		#region Public Methods

		public NamedFileRequestProcessor(ICtlFileLocationsRepository ctlFileLocationsRepository, IPervasiveConnect pervasiveConnect, INamedFileDictionary namedFileDictionary)
		{
			_ctlFileLocationsRepository = ctlFileLocationsRepository ?? throw new ArgumentNullException(nameof(ctlFileLocationsRepository));
			_pervasiveConnect = pervasiveConnect ?? throw new ArgumentNullException(nameof(pervasiveConnect));
			_namedFileDictionary = namedFileDictionary ?? throw new ArgumentNullException(nameof(namedFileDictionary));
		}

		/// <summary>
		/// Loops through the list of requiredTypes, then check if the associated request headers exist and the corresponding User Defined 
		/// Filename (UDFN) are populated. If the header or UDFN does not exist an error message is populated and the API call will exit 
		/// without processing the request. If all required User Defined Filenames are populated the UDFN list is iterated over and built.
		/// </summary>
		/// <param name="headers">The headers sent in by the request</param>
		/// <param name="requiredTypes">The list of required header types</param>		
		public void Populate(HttpRequestHeaders headers, params string[] requiredTypes)
		{
			// Exit If the optional params are empty 
			if (requiredTypes == null || !requiredTypes.Any() || headers == null)
			{
				// Nothing is validated or registered in this case.
				return;
			}
			var fileTypesRequiringInput = new List<string>();
			var fileTypeRequiringInputMissing = new List<string>();
			var fileTypeDictionary = GenerateDictionaryFromHeaders(headers);

			//Loop through all passed in procedures to ensure that all ask-name headers are checked
			foreach (string requiredtype in requiredTypes)
			{
				// Each type must be "NAME.ABBR"; the part after the dot selects the location row.
				var type = requiredtype.Split('.');
				if (type.Length != 2)
				{
					throw new ArgumentException("Invalid file: " + requiredtype);
				}
				var location = _ctlFileLocationsRepository.Get(new CtlFileLocationsKey() { file_abbreviation = type[1] });
				// Types with no location row or with ask_name off need no header and are skipped.
				if (location?.ask_name == true)
				{
					fileTypesRequiringInput.Add(requiredtype);
					// A header that is present but empty counts as missing.
					if (!fileTypeDictionary.ContainsKey(requiredtype) || string.IsNullOrEmpty(fileTypeDictionary[requiredtype]?.Item1))
					{
						fileTypeRequiringInputMissing.Add(requiredtype);
					}
				}
			}

			//If any of the ask-name headers are missing, error out
			if (fileTypeRequiringInputMissing.Any())
			{
				// All missing names are reported together before any file is registered, so
				// nothing is registered when one is missing.
				throw new ValidationException(string.Format(CultureInfo.CurrentCulture, ValidationMessages.NameFilesInputRequired, string.Join(", ", fileTypeRequiringInputMissing)));
			}

			var fileTypeWithRegistrationFailed = new List<string>();

			//Loop through each file type and register it		
			foreach (var fileType in fileTypesRequiringInput)
			{
				if (!fileTypeDictionary.ContainsKey(fileType))
				{
					fileTypeWithRegistrationFailed.Add(fileType);
					continue;
				}
				var currentPath = fileTypeDictionary[fileType].Item1;
				// A dot anywhere in the value, including in a folder name, counts as an extension.
				// Otherwise the type's suffix is appended, e.g. "payroll" for "MASTER.PRM" becomes
				// "payroll.PRM".
				if (currentPath.IndexOf(".") == -1)
				{
					//If file set without extension, default to extension specified in the OOTB asknamefiles binding
					currentPath = currentPath + fileType.Substring(fileType.IndexOf('.'));
				}
				var currentPathKey = new Tuple<string, int>(fileType, fileTypeDictionary[fileType].Item2);
				// Stores the value as sent, without the defaulted extension, keyed by file type
				// and Item2, while GetFileNum gets the completed path.
				_namedFileDictionary[currentPathKey] = fileTypeDictionary[fileType].Item1; // set full files for error message
				_pervasiveConnect.GetFileNum(fileTypeDictionary[fileType].Item3, currentPath, fileTypeDictionary[fileType].Item2);				
			}
			if (fileTypeWithRegistrationFailed.Any())
			{
				throw new ValidationException(string.Format(CultureInfo.CurrentCulture, ValidationMessages.NamedFilesFailedToRegister, string.Join(", ", fileTypeWithRegistrationFailed)));
			}
		}

		#endregion Public Methods

		#region Private Methods

		/// <summary>
		/// Maps each known header to its file type key, which must match the requiredTypes entries
		/// exactly; other headers are ignored. Item1 is the first header value, Item2 the number
		/// used in the named-file key and passed to GetFileNum, and Item3 the flag passed first to
		/// GetFileNum.
		/// </summary>
		private IDictionary<string, Tuple<string, int, bool>> GenerateDictionaryFromHeaders(HttpRequestHeaders headers)
		{
			ConcurrentDictionary<string, Tuple<string, int, bool>> fileTypeDictionary = new ConcurrentDictionary<string, Tuple<string, int, bool>>();
			IEnumerable<string> headerValues;
			if (headers.TryGetValues("X-PRMFileName", out headerValues))
			{
				fileTypeDictionary.TryAdd("MASTER.PRM", new Tuple<string, int, bool>(headerValues.FirstOrDefault(), 0, false));
			}
			if (headers.TryGetValues("X-PRSFileName", out headerValues))
			{				
				fileTypeDictionary.TryAdd("SYSTEM.PRS", new Tuple<string, int, bool>(headerValues.FirstOrDefault(), 0, false));
			}
			if (headers.TryGetValues("X-JCTNewFileName", out headerValues))
			{
				fileTypeDictionary.TryAdd("NEW.JCT", new Tuple<string, int, bool>(headerValues.FirstOrDefault(), 1, true));
			}
			if (headers.TryGetValues("X-JCTCurrentFileName", out headerValues))
			{
				fileTypeDictionary.TryAdd("CURRENT.JCT", new Tuple<string, int, bool>(headerValues.FirstOrDefault(), 2, true));
			}
			if (headers.TryGetValues("X-PRTNewFileName", out headerValues))
			{
				fileTypeDictionary.TryAdd("NEW.PRT", new Tuple<string, int, bool>(headerValues.FirstOrDefault(), 1, true));
			}
			return fileTypeDictionary;
		}

		#endregion Private Methods
	}
}
