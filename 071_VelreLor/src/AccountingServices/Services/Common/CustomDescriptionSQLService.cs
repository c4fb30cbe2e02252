/*
 * Reads custom field descriptions and field settings through one repository, and converts entry
 * text between its plain form and its sectioned display form. Most public members pass straight to
 * the repository, and the Async variants run the same synchronous calls through Task.Run. Three
 * private helpers handle sectioned fields. FormatText splits letters and digits into the numbered
 * sections and inserts punctuation, UnformatText strips punctuation out, and
 * GetExampleFormatWithSectionNames builds a sample layout. IsValidEntryAsync runs UnformatText and
 * then FormatText, so an entry is valid when it survives that round trip.
 */
using VelreLor.AccountingCore.Constants;
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces.ServiceInterfaces;
using VelreLor.AccountingCore.Models;
using VelreLor.AccountingServices.Properties;
using VelreLor.AccountingSQLRepositories.Interfaces.Repositories;
using Sage.Data.CRE.Transactional;
using Sage.BISQL.Entities;
using Sage.BISQL.StoredProcedureDTOs;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Threading.Tasks;

namespace VelreLor.AccountingServices.Services.Common
{
	public class CustomDescriptionSQLService : ISQLCustomDescriptionService
	{
		#region Constructors

		public CustomDescriptionSQLService(ICustomDescriptionsSQLRepository customDescriptionsSqlRepository)
		{
			_customDescriptionsRepository = customDescriptionsSqlRepository ?? throw new ArgumentNullException(nameof(customDescriptionsSqlRepository));
		}
		#endregion Constructors
		#region Members

		private readonly ICustomDescriptionsSQLRepository _customDescriptionsRepository;

		#endregion Members

		#region ISQLCustomDescriptionService

		public string FormatText(int fieldCode, int sectionCode, string text)
		{
			// Null sections, or null or empty text, give null rather than an error; the private
			// FormatText holds the layout rules and the exceptions it throws.
			return FormatText(_customDescriptionsRepository.GetSectionsForFieldCode(fieldCode, sectionCode), text);
		}

		public string FormatText(string tableName, string fieldName, string text)
		{
			return FormatText(_customDescriptionsRepository.GetSectionsForField(tableName, fieldName), text);
		}

		/// <summary>
		/// Section code 0 is passed here, as in GetFieldLength and GetRightJustify, so these
		/// field-level lookups all send the repository the same section argument.
		/// </summary>
		public bool GetAllCapsForField(int fieldCode)
		{
			return _customDescriptionsRepository.GetCapitals(fieldCode, 0);
		}

		public Tuple<int, TSCustomList> GetComboListItems(string fileNameExtension, string fieldName,
			System.Func<string, IEnumerable<ItemAlpha>> alternateDataAccessFunc = null, string propertyName = null)
		{
			return _customDescriptionsRepository.GetComboListItems(fileNameExtension, fieldName);
		}

		public string GetCustomDescription(string source)
		{
			return _customDescriptionsRepository.ReplaceDescriptions(source);
		}

		public Task<string> GetCustomDescriptionAsync(string source)
		{
			// Task.Run moves the blocking repository call onto a thread-pool thread; the work
			// itself is not asynchronous.
			return Task.Run(() => _customDescriptionsRepository.ReplaceDescriptions(source));
		}

		public IEnumerable<KeyValuePairDTO> GetCustomLabels(CustomLabelsDTO request)
		{
			List<KeyValuePairDTO> labels = new List<KeyValuePairDTO>();
			List<string> validationErrors = new List<string>();

			// Both checks feed one list before anything is thrown, so the caller gets a single
			// ValidationException with its messages joined by new lines; a null request skips the
			// CodePhrases check.
			if(request == null)
			{
				validationErrors.Add(String.Format(CultureInfo.CurrentCulture, ValidationMessages.NullInvalid, "CustomLabelsDTO"));
			}
			else if(request.CodePhrases == null)
			{
				validationErrors.Add(String.Format(CultureInfo.CurrentCulture, ValidationMessages.NullInvalid, "CodePhrases"));
			}

			if(validationErrors.Any())
			{
				throw new ValidationException(String.Join(Environment.NewLine, validationErrors));
			}

			// Each phrase is looked up in order and becomes one pair, so duplicate phrases produce
			// duplicate pairs and an empty phrase list returns an empty result.
			foreach(string codephrase in request.CodePhrases)
			{
				labels.Add(new KeyValuePairDTO(codephrase, GetCustomDescription(codephrase)));
			}
			return labels;
		}

		public Tuple<string, List<string>> GetCustomListWithDefault(int fieldCode)
		{
			return _customDescriptionsRepository.GetCustomListWithDefault(fieldCode);
		}

		public FieldDef GetFieldDefinition(string fileNameExtension, string fieldName,
			System.Func<string, FieldDef> alternateDataAccessFunc = null, string propertyName = null)
		{
			var fieldDefinition = _customDescriptionsRepository.GetFieldDefinition(fileNameExtension, fieldName);
			// Repository names are mapped onto FieldDef names here, e.g. NumberDecimalDigits
			// becomes NumericDecimalPlaces and DisplayWithCommas becomes NumericCommas.
			return new FieldDef()
			{
				FieldLength = fieldDefinition.FieldLength,
				NumericDecimalPlaces = fieldDefinition.NumberDecimalDigits,
				NumericCommas = fieldDefinition.DisplayWithCommas,
				NumericTotal = fieldDefinition.IsTotalValue,
				NumericSigned = fieldDefinition.IsSignedValue
			};
		}

		public TsFieldMetaData GetFieldDefinitionForTableAndColumn(string tableName, string columnName)
		{
			return _customDescriptionsRepository.GetFieldDefinitionForTableAndColumn(tableName, columnName);
		}

		public IEnumerable<TsTableMetaDataPair> GetFieldDefinitionsForTables(IEnumerable<string> tableNames)
		{
			return _customDescriptionsRepository.GetFieldDefinitionsForTables(tableNames);
		}

		public int GetFieldLength(int fieldCode)
		{
			return _customDescriptionsRepository.GetFieldWidth(fieldCode, 0);
		}

		public Task<int> GetFieldLengthAsync(int fieldCode)
		{
			return Task.Run(() => _customDescriptionsRepository.GetFieldWidth(fieldCode, 0));
		}

		public KeyFieldInfo GetKeyFieldInfo(int fieldCode, int sectionCode)
		{
			KeyFieldInfo keyInfo = new KeyFieldInfo();

			// The sample layout and the total of section lengths come from one repository read;
			// that total sizes a run of 'x' characters that FormatText lays out with punctuation,
			// e.g. sections of 3 and 2 with '-' after the first give 'xxx-xx'.
			var exampleFormats = GetExampleFormatWithSectionNames(fieldCode, sectionCode);
			keyInfo.ExampleFormatWithSectionNames = exampleFormats.Item1;
			keyInfo.UnformattedMaxLength = exampleFormats.Item2;
			// When the field has no numbered sections the total is 0, the 'x' string is empty and
			// FormatText returns null, which the null checks below turn into an empty string.
			keyInfo.ExampleFormat = FormatText(fieldCode, sectionCode, new String('x', keyInfo.UnformattedMaxLength));
			keyInfo.IsAllCaps = _customDescriptionsRepository.GetCapitals(fieldCode, sectionCode);
			keyInfo.FormattedMaxLength = _customDescriptionsRepository.GetFieldWidth(fieldCode, sectionCode);

			// ensure these are never null
			keyInfo.ExampleFormat = keyInfo.ExampleFormat ?? string.Empty;
			keyInfo.ExampleFormatWithSectionNames = keyInfo.ExampleFormatWithSectionNames ?? string.Empty;
			return keyInfo;
		}
		public Task<KeyFieldInfo> GetKeyFieldInfoAsync(int fieldCode, int sectionCode)
		{
			return Task.Run(() => GetKeyFieldInfo(fieldCode, sectionCode));
		}
		/// <summary>
		/// Builds the same kind of layout as GetExampleFormatWithSectionNames, but from section
		/// code 0 and with an extra 'x' sample; the first element returned also supplies the
		/// description, width, caps and justification flags.
		/// </summary>
		public KeyFieldMetaDataInfo GetKeyFieldMetaDataInfo(int fieldCode, string custDistFormatFlags = null)
		{
			KeyFieldMetaDataInfo keyInfo = new KeyFieldMetaDataInfo();

			//format returned strings
			StringBuilder sbSectionNumbers = new StringBuilder();
			StringBuilder sbExampleFormat = new StringBuilder();
			StringBuilder sbExampleSectionNames = new StringBuilder();
			int totalCharacterLength = 0;

			//get section info
			IEnumerable<SectionInformation> sections = _customDescriptionsRepository.GetSectionsForFieldCode(fieldCode, 0);

			SectionInformation sect0 = null;
			if (sections != null)
			{
				// sect0 is whichever element comes first, whatever its Section number; its Length,
				// Capitals and RightJustify become FormattedMaxLength, IsAllCaps and RightJustify
				// below.
				sect0 = sections.First();
				for (int i = 0; i < sections.Count(); i++)
				{
					SectionInformation thisSection = sections.ElementAt(i);
					if (thisSection.Section > 0)
					{
						//build the strings to be output
						totalCharacterLength += thisSection.Length;
						// Each position shows the first digit of its section number, e.g. section
						// 2 of length 3 gives '222' and section 12 of length 2 gives '11'.
						sbSectionNumbers.Append(new String(thisSection.Section.ToString(CultureInfo.InvariantCulture)[0], thisSection.Length));
						sbExampleFormat.Append(new String('x', thisSection.Length));
						sbExampleSectionNames.Append(thisSection.Description);

						//add the punctuation, if it's not on the last one in the list
						if (i < sections.Count() - 1)
						{
							sbSectionNumbers.Append(thisSection.Punctuation);
							sbExampleFormat.Append(thisSection.Punctuation);
							sbExampleSectionNames.Append(thisSection.Punctuation);
						}
					}
				}
			}

			// Example: section 1 (length 3, '-', 'Main') and section 2 (length 2, 'Sub') give
			// '111-22 (Main-Sub)', the sample 'xxx-xx' and an unformatted length of 5.
			string exampleFormatWithSectionNames =
				String.Format(CultureInfo.InvariantCulture, "{0} ({1})", sbSectionNumbers, sbExampleSectionNames);

			// With no sections the description is empty and every flag and length falls back to
			// false or 0; otherwise the first element's description goes through the repository
			// formatter with the caller's flags, which may be null.
			if (sect0 == null)
			{
				keyInfo.CustomDescription = string.Empty;
			}
			else
			{
				keyInfo.CustomDescription = _customDescriptionsRepository.FormatStringWithTSFormat(sect0.Description, custDistFormatFlags);
			}

			keyInfo.ExampleFormat = sbExampleFormat.ToString();
			keyInfo.ExampleFormatWithSectionNames = exampleFormatWithSectionNames ?? String.Empty;
			keyInfo.FormattedMaxLength = sect0 != null ? sect0.Length : 0;
			keyInfo.IsAllCaps = sect0 != null ? sect0.Capitals : false;
			keyInfo.RightJustify = sect0 != null ? sect0.RightJustify : false;
			keyInfo.UnformattedMaxLength = totalCharacterLength;
			return keyInfo;
		}

		public bool GetRightJustify(int fieldCode)
		{
			return _customDescriptionsRepository.GetRightJustify(fieldCode, 0);
		}

		public IEnumerable<SectionInformation> GetSectionsForFieldCode(int fieldCode)
		{
			return _customDescriptionsRepository.GetSectionsForFieldCode(fieldCode);
		}

		public IEnumerable<SectionInformation> GetSectionsForFieldCode(int fieldCode, int section)
		{
			return _customDescriptionsRepository.GetSectionsForFieldCode(fieldCode, section);
		}

		public string UnformatText(int fieldCode, int sectionCode, string text)
		{
			IEnumerable<SectionInformation> sections = _customDescriptionsRepository.GetSectionsForFieldCode(fieldCode, sectionCode);
			return UnformatText(sections, text);
		}

		public Task<bool> GetAllCapsForFieldAsync(int fieldCode)
		{
			return Task.Run(() => GetAllCapsForField(fieldCode));
		}

		public Task<bool> GetRightJustifyAsync(int fieldCode)
		{
			return Task.Run(() => GetRightJustify(fieldCode));
		}

		/// <summary>
		/// Keys are kept and each value is read as a field code, giving its all-caps flag.
		/// </summary>
		public Dictionary<string, bool> DetermineCustomFieldCapitalizationStatusList(Dictionary<string, int> CustomFieldsLookupTable)
		{
			if (CustomFieldsLookupTable == null)
			{
				throw new ArgumentNullException(nameof(CustomFieldsLookupTable));
			}

			// Each entry costs one repository lookup; the keys come from a dictionary, so
			// ToDictionary cannot meet a duplicate key.
			return CustomFieldsLookupTable.ToDictionary(kvp => kvp.Key, kvp => GetAllCapsForField(kvp.Value));
		}

		/// <summary>
		/// Keys are kept and each value is read as a field code, giving its maximum length.
		/// </summary>
		public Dictionary<string, int> DetermineCustomFieldMaxLengthList(Dictionary<string, int> CustomFieldsLookupTable)
		{
			if (CustomFieldsLookupTable == null)
			{
				throw new ArgumentNullException(nameof(CustomFieldsLookupTable));
			}

			return CustomFieldsLookupTable.ToDictionary(kvp => kvp.Key, kvp => GetFieldLength(kvp.Value));
		}

		/// <summary>
		/// Code 1110 with modifiers "P" is expanded as "[1110P]".
		/// </summary>
		public string GetCustomDescription(CustomDescriptionCode code, string modifiers = "")
		{
			// A null modifiers argument is treated as empty, so code 1110 alone becomes '[1110]'
			// before replacement.
			return GetCustomDescription(string.Format(CultureInfo.InvariantCulture, "[{0}{1}]", (int)code, modifiers ?? string.Empty));
		}

		public Task<string> GetSectionDescriptionAsync(int fieldCode, int sectionNumber)
		{
			return GetSectionDescriptionAsync(fieldCode, sectionNumber, string.Empty);
		}

		public Task<string> GetSectionDescriptionAsync(int fieldCode, int sectionNumber, string inModifierTokens)
		{
			return Task.Run(() => _customDescriptionsRepository.GetSectionDescription(fieldCode, sectionNumber, inModifierTokens));
		}

		/// <summary>
		/// The input is valid when, with its punctuation taken out, it fills the field's sections
		/// exactly; otherwise the message says why, cut to maxCharsAllowedForError characters.
		/// </summary>
		public Task<Tuple<bool, string>> IsValidEntryAsync(int fieldCode, int sectionNumber, string input, int maxCharsAllowedForError)
		{
			return Task.Run(() =>
			{
				// The repository read sits outside the try, so a failure there faults the returned
				// task instead of giving a false result.
				IEnumerable<SectionInformation> sections = _customDescriptionsRepository.GetSectionsForFieldCode(fieldCode, sectionNumber);
				try
				{
					// Only exceptions from the round trip are caught, and their message becomes
					// the reason. Null input is treated as empty, and empty text makes FormatText
					// return null without throwing, so it counts as valid; a field with a single
					// unnamed section accepts any text.
					FormatText(sections, UnformatText(sections, input ?? string.Empty));
					return new Tuple<bool, string>(true, string.Empty);
				}
				catch (Exception ex)
				{
					string message = ex.Message;
					// A negative limit turns off the cut; e.g. a 50-character message with a limit
					// of 20 keeps its first 20 characters.
					if (maxCharsAllowedForError >= 0 && message.Length > maxCharsAllowedForError)
					{
						message = message.Substring(0, maxCharsAllowedForError);
					}
					return new Tuple<bool, string>(false, message);
				}
			});
		}

		#endregion

		#region Private Methods

		/// <summary>
		/// Text must be letters and digits only and exactly as long as the numbered sections
		/// together. With section 1 (length 3, '-') and section 2 (length 2, no punctuation),
		/// 'ABC12' gives 'ABC-12', 'ABC1' throws the too-short error and 'ABC123' the too-long
		/// error. Punctuation follows every numbered section that has it, including the last, and
		/// sections numbered 0 or below add nothing.
		/// </summary>
		private static string FormatText(IEnumerable<SectionInformation> sections, string text)
		{
			if (sections == null || string.IsNullOrEmpty(text))
			{
				return null;
			}

			if ((sections.Count() == 1) && (sections.ElementAt(0).Section == 0))
			{
				// Only one section that has no name means this is a free-form text entry - no formatting required
				return text;
			}

			if (text.Any(c => !char.IsLetterOrDigit(c)))
			{
				// Don't allow punctuation in unformatted text
				throw new Exception(string.Format(CultureInfo.CurrentCulture, ValidationMessages.FormatFailedInvalidCharacter, text));
			}

			StringBuilder sb = new StringBuilder();
			int pos = 0;

			for (int i = 0; i < sections.Count(); i++)
			{
				SectionInformation section = sections.ElementAt(i);
				if (section.Section > 0)
				{
					// Checked before Substring, so a short input raises the validation message
					// rather than an ArgumentOutOfRangeException.
					if (pos + section.Length > text.Length)
					{
						throw new Exception(string.Format(CultureInfo.CurrentCulture,
													ValidationMessages.FormatFailedTooShort, text));
					}

					sb.Append(text.Substring(pos, section.Length));
					pos += section.Length;

					if (!string.IsNullOrEmpty(section.Punctuation))
					{
						sb.Append(section.Punctuation);
					}
				}
			}

			if (pos < text.Length)
			{
				throw new Exception(string.Format(CultureInfo.CurrentCulture, ValidationMessages.FormatFailedTooLong, text));
			}

			return sb.ToString();
		}

		/// <summary>
		/// Returns the section-number pattern followed by the section names in brackets, plus the
		/// summed lengths of the numbered sections. Null sections give an empty string and 0;
		/// sections with none numbered above 0 give ' ()' and 0.
		/// </summary>
		private Tuple<string, int> GetExampleFormatWithSectionNames(int fieldCode, int sectionCode)
		{
			StringBuilder sbSectionNumbers = new StringBuilder();
			StringBuilder sbExampleSectionNames = new StringBuilder();
			Tuple<string, int> exampleFormats = new Tuple<string, int>(string.Empty, 0);

			int totalCharacterLength = 0;

			IEnumerable<SectionInformation> sections = _customDescriptionsRepository.GetSectionsForFieldCode(fieldCode, sectionCode);

			if (sections == null)
			{
				return exampleFormats;
			}

			for (int i = 0; i < sections.Count(); i++)
			{
				var section = sections.ElementAt(i);
				if (section.Section > 0)
				{
					// build the sectionNamesExampleString
					totalCharacterLength += section.Length;
					sbSectionNumbers.Append(new String(section.Section.ToString(CultureInfo.InvariantCulture)[0], section.Length));
					sbExampleSectionNames.Append(section.Description);

					// now add punctuation
					if (i < sections.Count() - 1)
					{
						sbSectionNumbers.Append(section.Punctuation);
						sbExampleSectionNames.Append(section.Punctuation);
					}
				}
			}

			exampleFormats = new Tuple<string, int>(
				String.Format(CultureInfo.InvariantCulture, "{0} ({1})", sbSectionNumbers, sbExampleSectionNames),
				totalCharacterLength);

			return exampleFormats;
		}

		/// <summary>
		/// With at most one section the text comes back untouched. Otherwise, for each section,
		/// outer whitespace is trimmed and every occurrence of that section's punctuation is
		/// removed anywhere in the text, e.g. ' ABC-12 ' becomes 'ABC12', and so does 'AB-C12'.
		/// Inner spaces stay, so FormatText later rejects them. Text must not be null when there
		/// are two or more sections.
		/// </summary>
		private string UnformatText(IEnumerable<SectionInformation> sections, string text)
		{
			if (sections == null || sections.Count() <= 1)
			{
				return text;
			}

			string beingCreatedText = text;

			foreach (SectionInformation section in sections)
			{
				if (beingCreatedText.Length > 0)
				{
					beingCreatedText = beingCreatedText.Trim();
					if (!string.IsNullOrEmpty(section.Punctuation))
					{
						beingCreatedText = beingCreatedText.Replace(section.Punctuation, string.Empty);
					}
				}
			}

			return beingCreatedText;
		}
		#endregion
	}

}
