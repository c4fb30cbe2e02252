using System;
using System.Collections.Generic;

namespace Sage.SQL
{
	/// <summary>
	/// Translates interface text per language and caches every language's translations in memory,
	/// loading each language from the database once.
	/// </summary>
	public static class LocalizedString_Extension
	{
		#region "Engine objects"

		/// <summary>
		/// Keyed by language, then by untranslated text. Every access happens under a lock on this
		/// dictionary.
		/// </summary>
		private static readonly SortedDictionary<Server.Language, SortedDictionary<string, string>> Localizations = new SortedDictionary<Server.Language, SortedDictionary<string, string>>();

		#endregion "Engine objects"
		
		#region "ToString"

		/// <summary>
		/// Returns the key unchanged when no localization database is set, or when no translation
		/// exists yet. A missing key is stored with itself as its translation.
		/// </summary>
		public static string L( this string key, Server.Language language = Server.Language.ClientDefault )
		{
			if( Server.LocalizationDatabase == null ) { return key; }
			// ClientDefault is only a placeholder, so it is swapped for the server's resolved
			// language before the cache is used.
			if( language == Server.Language.ClientDefault ) { language = Server.LocalizationDatabase.Server.ResolvedLanguage; }
			string result;
			// The helpers lock the same object again; Monitor locks are reentrant, so the nested
			// locks do not deadlock.
			lock( Localizations )
			{
				LoadLocalizedStrings( language );
				var collection = Localizations[language];
				// On a miss, the new entry is persisted and cached, so the same key does not reach
				// the database a second time.
				if( !collection.TryGetValue( key, out result ) )
				{
					CreateNewLocalization( language, key );
					result = key;
				}
			}

			return result;
		}

		public static void ClearLocalizations()
		{
			lock( Localizations )
			{
				Localizations.Clear();
			}
		}
		
		#endregion "ToString"

		#region "Helper methods"

		/// <summary>
		/// Loads a language on its first use, and again on the next use after a failed load. After
		/// that, the cached collection is reused until ClearLocalizations empties the cache.
		/// </summary>
		private static void LoadLocalizedStrings( Server.Language language )
		{
			lock( Localizations )
			{
				if( Server.LocalizationDatabase == null ) { return; }
				SortedDictionary<string, string> collection = null;
				if( !Localizations.TryGetValue( language, out collection ) )
				{
					collection = new SortedDictionary<string, string>();
					Sage.SQL.Common.LocalizedString.PrimaryKeyContainer results = null;
					using( var connection = Server.LocalizationDatabase.CreateConnection() )
					{
						connection.UseTransaction
						( transaction =>
							{
								results = Sage.SQL.Common.LocalizedString.Select_By_LangId( transaction, ((short)language), 0, Int32.MaxValue );
							}
						);
					}
					foreach( var item in results )
					{
						// Add throws on a repeated key, so the loaded rows must not repeat a key
						// within one language.
						collection.Add( item.Value.Key, item.Value.Localized );
					}
					// The collection is registered only after the query has filled it, so a failed
					// load is tried again on the next lookup instead of leaving the language empty.
					Localizations.Add( language, collection );
				}
			}
		}

		private static void CreateNewLocalization( Server.Language language, string key )
		{
			lock( Localizations )
			{
				if( Server.LocalizationDatabase == null ) { return; }
				var item = new Sage.SQL.Common.LocalizedString();
				item.Key = key;
				item.KeyHash = Sage.ExtensionMethods.System_String.Hash_SHA512( key );
				item.Localized = key;
				item.LangId = ((short)language);
				using( var connection = Server.LocalizationDatabase.CreateConnection() )
				using( var transaction = connection.BeginTransaction() )
				{
					Sage.SQL.Common.LocalizedString.Upsert( transaction, item );
					transaction.Commit();
				}
				// Add throws if the key is already cached. The caller reaches this only after a
				// failed lookup under the same lock.
				Localizations[language].Add( key, key );
			}
		}

		#endregion "Helper methods"
	}
}
