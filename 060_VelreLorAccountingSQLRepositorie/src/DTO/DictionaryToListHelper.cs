/*
 * Flattens dictionaries into labelled lists of key-value pair objects, with one extension for
 * property metadata and one for application settings.
 */
using VelreLor.AccountingCore.Metadata;
using System.Collections.Generic;

namespace VelreLor.AccountingSQLRepositories.DTO
{
    public static class DictionaryToListHelper
    {
        public static PropertyMetadataList ToMetadataList(this Dictionary<string, PropertyMetadata> dictionary, string key)
        {
            List<PropertyMetadataKeyValuePair> kvpList = new List<PropertyMetadataKeyValuePair>();
            // Pairs follow the dictionary's key enumeration order. An empty dictionary gives an
            // empty list that still carries the label, and a null dictionary throws at the Keys
            // access.
            foreach (var dic in dictionary.Keys)
            {
                kvpList.Add(new PropertyMetadataKeyValuePair(dic, dictionary[dic]));
            }

            return new PropertyMetadataList(key, kvpList);
        }

        public static ApplicationSettingsListDTO ToAppSettingsList(this Dictionary<string, Sage.SQL.GuidRecord> dictionary, string appServiceClassNameKey)
        {
            List<ApplicationSettingsKeyValuePair> kvpList = new List<ApplicationSettingsKeyValuePair>();
            foreach (var dic in dictionary.Keys)
            {
                kvpList.Add(new ApplicationSettingsKeyValuePair(dic, dictionary[dic]));
            }
            // Same shape as above, with the service class key name as the label.
            return new ApplicationSettingsListDTO(appServiceClassNameKey, kvpList);
        }
    }
}
