/*
 * Maps caller-facing field names to session keys: a suite name plus a list of FieldMap pairs, with
 * a lookup that reads the mapped key's string from a session.
 */
using System.Globalization;
using System.Collections.ObjectModel;
using Sage.AOF;

namespace Sage.Logging.Internal
{
    public class SessionMappingInformation
	{
        private string _suite;
        private Collection<FieldMap> _fieldMaps = new Collection<FieldMap>();

        /// <summary>
        /// Compares field names ignoring case under invariant culture and uses the first match in
        /// list order; an unmatched field returns an empty string without touching the session.
        /// Example: a map with Field Date and SessionKey Date answers "DATE" with
        /// session.GetString("Date").
        /// </summary>
        public string GetSessionInfo(ISession session, string field)
        {
            foreach (FieldMap fm in FieldMaps)
            {
                if (0 == string.Compare(fm.Field, field, true, CultureInfo.InvariantCulture))
                {
                    return session.GetString(fm.SessionKey);
                }
            }
            return "";
        }

        public string Suite { get { return _suite; } set { _suite = value; } }
        /// <summary>
        /// The property has no setter, but the collection stays mutable, so maps are filled by
        /// adding to it.
        /// </summary>
        public Collection<FieldMap> FieldMaps { get { return _fieldMaps; } }
	}
    //FieldMap consists of:
    //  A <Field> element that identifies a field (e.g. Date)
    //  A <SessionKey> element that identifies a session field (e.g. Date)
    public class FieldMap
    {
        private string _field;
        private string _sessionKey;

        public string Field { get { return _field; } set { _field = value; } }
        public string SessionKey { get { return _sessionKey; } set { _sessionKey = value; } }
    }
}
