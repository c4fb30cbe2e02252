using System.Collections.Generic;
using MelsaLor.Framework.Converters;
using Newtonsoft.Json;

namespace MelsaLor.Framework.Models.ReportDesigner
{    
    public class ReportPartDefinition : ReportPart
    {
        private ReportPartContent _reportPartContent = null;
        private bool _isBackupedReportPart = false;

        public ReportPartDefinition()
        {
        }

        /// <summary>Culture name the part's content was written in; empty means the default culture.</summary>
        public string ContentCulture { get; set; }
        /// <summary>Data type of the part's aggregated value.</summary>
        public string FieldType { get; set; }
        /// <summary>Version of the part's content layout; version 3 groups only the visible elements.</summary>
        public int Version { get; set; }

        #region Abstract Impementation

        public ReportPartContent ReportPartContent
        {
            get
            {
                // While a backup is active the content is hidden, so callers see null even if
                // Content holds JSON.
                if (_isBackupedReportPart)
                    return null;

                // Content is deserialized only once; the parsed object is cached until the setter
                // clears it.
                if(_reportPartContent == null)
                {  
                    if(Content != null)
                        _reportPartContent = JsonConvert.DeserializeObject<ReportPartContent>(Content, new ReportPartContentConverter());
                }

                if (_reportPartContent != null)
                {
                    // Runs on every read, including cached ones, so derived properties are
                    // refreshed each time.
                    _reportPartContent.PopulateAdditionalProperties();
                }

                return _reportPartContent;
            }
            set
            {
                // Null is ignored, so Content and the cache cannot be cleared through this setter.
                if (value == null)
                    return;
                Content = JsonConvert.SerializeObject(value);
                // Clearing the cache makes the next read rebuild the object from the JSON just
                // written.
                _reportPartContent = null;
            }            
        }       

        /// <summary>
        /// This methods will remove the abstract properties and save these to the provided dictionary
        /// </summary>
        /// <param name="dic"></param>
        public void BackupAbstractProperties(Dictionary<string, object> dic)
        {
            _isBackupedReportPart = true;

            // The key depends on GetHashCode, so restore only finds the entry if the hash stays
            // the same.
            string key = string.Format("BackupAbstractProperties_{0}", this.GetHashCode());
            // An existing entry is never overwritten, so a second backup keeps the first stored
            // object.
            if (!dic.ContainsKey(key))
                dic.Add(key, _reportPartContent);

            // Only the cached object is dropped; Content is left as it is.
            _reportPartContent = null;
        }

        /// <summary>
        /// This methods will restore the abstract properties from the dictionary
        /// </summary>
        /// <param name="dic"></param>
        public void RestoreAbstractProperties(Dictionary<string, object> dic)
        {
            string key = string.Format("BackupAbstractProperties_{0}", this.GetHashCode());
            if (dic.ContainsKey(key))
                _reportPartContent = (ReportPartContent)dic[key];

            // Cleared even when no entry was found, in which case the next read deserializes
            // Content again.
            _isBackupedReportPart = false;
        }

        /// <summary>
        /// This method will return all child(abstract) objects, so the interested class can remove them
        /// </summary>
        /// <returns></returns>
        public List<object> GetAbstractChilds()
        {
            return new List<object>();
        }

        #endregion

        public void SyncReportPartContent()
        {
            // Reads the object, then writes it back, so any in-memory edits are serialized into
            // Content.
            this.ReportPartContent = this.ReportPartContent;
        }

        /// <summary>The part's type key, as its content gives it.</summary>
        [JsonIgnore] public string ReportPartType => ReportPartContent?.Type;
        [JsonIgnore] public string ReportType => ReportPartType;
        [JsonIgnore] public System.Guid ReportPartId => Id;
        public bool IsReportSummary { get; set; }
        /// <summary>The stored record of this part, carried with an exported definition (ExportDataQuery).</summary>
        public ReportPartDefinition ReportPartShareS3 { get; set; }
    }
}
