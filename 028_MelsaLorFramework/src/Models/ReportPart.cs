using System;
using MelsaLor.Framework.Models.Common;
using MelsaLor.Framework.CustomAttributes;
using MelsaLor.Framework.Models.DBStructure;

namespace MelsaLor.Framework.Models
{
    /// <summary>
    /// This class contains the report part information, which is stored in a new report part table.
    /// </summary>
    [Entity(EntityProviderKey.Dictionary.TelteraReportPart)]
    public class ReportPart : Entity
    {
        // The expanded level that shows every group of a part; -1 means no level is set.
        public const int AllDataPartGroupLevel = -2;

        #region Properties
        private string _title;
        [EntityMember]
        [HashCodeMember]
        public string Title
        {
            get { return _title?.Trim(); }
            set { _title = value; }
        }

        private int _positionX;
        [EntityMember]
        public int PositionX
        {
            get { return _positionX; }
            set { _positionX = value; }
        }

        private int _positionY;
        [EntityMember]
        public int PositionY
        {
            get { return _positionY; }
            set { _positionY = value; }
        }

        private int _width;
        [EntityMember]
        public int Width
        {
            get { return _width; }
            set { _width = value; }
        }

        private int _height;
        [EntityMember]
        public int Height
        {
            get { return _height; }
            set { _height = value; }
        }

        private Guid _reportId;
        [EntityMember]
        public Guid ReportId
        {
            get { return _reportId; }
            set { _reportId = value; }
        }

        /// <summary>
        /// Nullable, so a part with no record count set can be told apart from one set to zero.
        /// </summary>
        private int? _numberOfRecord;
        [EntityMember]
        public int? NumberOfRecord
        {
            get { return _numberOfRecord; }
            set { _numberOfRecord = value; }
        }
        private string _content;

        /// <summary>
        /// Self defined any content for report part (for Custom report)
        ///  this are applied for the table / chart report part in SelfDefinedContent mode
        /// </summary>
        [HashCodeMember]
        [TelteraJsonIgnore]
        [EntityMember]
        public string Content
        {
            get { return _content?.Trim(); }
            set { _content = value; }
        }

        private Guid? _sourceId;
        /// <summary>
        /// the import function will import report part from Source Report. 
        /// This is newly created report part with the ID stored into Source ID
        /// This will replace the need for Relationship Part connect source report / target report
        /// Then, the source id will be reset as null
        /// </summary>
        [IgnoreUpdate]
        [EntityMember]
        public Guid? SourceId
        {
            get { return _sourceId; }
            set { _sourceId = value; }
        }
        #endregion

        /// <summary>
        /// Like the other models this resets the part's report id to
        /// Guid.Empty.
        /// </summary>
        public override void ResetId()
        {
            base.ResetId();
            ReportId = Guid.Empty;
        }

    }
}
