/*
 * Holds one security activity record: an id, a name, a task route, a description, a disabled flag
 * and text describing what two limitation values mean. All values live in one private struct,
 * currentData, which the public properties read and write directly. The class implements
 * INotifyLoadData through a single flag that BeginLoadData raises and EndLoadData lowers. The key
 * and validation attributes sit on the struct's fields, not on the public properties that wrap
 * them.
 */
using Sage.Data.CRE;
using System.ComponentModel.DataAnnotations;

namespace VelreLor.AccountingCore.Entities
{
    public class SecurityActivity : INotifyLoadData
    {
        /// <summary>
        /// Groups every stored value in one mutable struct, so the whole record sits in a single
        /// field; a new instance starts with all strings null and TaskDisabled false.
        /// </summary>
        private struct SecurityActivityData
        {
            /// <summary>
            /// Key without Required here; StringLength with equal minimum and maximum means only a
            /// value of exactly 40 characters passes, so a 39- or 41-character id fails.
            /// </summary>
            [Key]
            [Display(Description = "The unique identifier for a given security activity record.")]
            [StringLength(40, MinimumLength = 40, ErrorMessage = " must have a length of exactly 40 characters")]
            internal string _SecurityActivityId;

            [Display(Description = "Full name for the security activity.")]
            [StringLength(50, MinimumLength = 0, ErrorMessage = " must have a max length of 50 characters")]
            internal string _SecurityActivityName;

            /// <summary>
            /// Task is the only Required field of this struct, and its length range of 1 to 100
            /// also rejects an empty string.
            /// </summary>
            [Required]
            [Display(Description = "An explicit URL, without file name suffixes, describing secured functionality. There must be an approved URL in Programs (tbIcProg) to match the task defined in SecurityActivity. An activity may grant access to 0, 1, or many tasks. If 0 tasks are described in the activity, nothing is secured and a system Administrator will always have access.")]
            [StringLength(100, MinimumLength = 1, ErrorMessage = " must have a length between 1 and 100 characters")]
            internal string _Task;

            [Display(Description = "Description of the functionality controlled by the activity and route.")]
            [StringLength(255, MinimumLength = 0, ErrorMessage = " must have a max length of 255 characters")]
            internal string _Description;

            [Display(Description = "Indicates the inability to use the route. A record must exist in this set of tables for each application tile.")]
            internal bool _TaskDisabled;

            [Display(Description = "Describes the purpose of limitation value 1. For example, value 1 may be a customer number. All values are stored as varchar.")]
            [StringLength(255, MinimumLength = 0, ErrorMessage = " must have a max length of 255 characters")]
            internal string _LimitationValue1Desc;

            [Display(Description = "Describes the purpose of limitation value 2. For example, value 2 may be a warehouse id. All values are stored as varchar.")]
            [StringLength(255, MinimumLength = 0, ErrorMessage = " must have a max length of 255 characters")]
            internal string _LimitationValue2Desc;
        }

        /// <summary>
        /// Kept as a field, not a property, so the setters below can assign to the struct's members
        /// in place; read through a property it would come back as a copy, and such assignments
        /// would not compile.
        /// </summary>
        private SecurityActivityData currentData;
        /// <summary>
        /// True only while a load is in progress; the property setters write into currentData
        /// whatever its value.
        /// </summary>
        private bool _loadingData = false;

        public string SecurityActivityId
        {
            get { return currentData._SecurityActivityId; }
            set { currentData._SecurityActivityId = value; }
        }

        public bool TaskDisabled
        {
            get { return currentData._TaskDisabled; }
            set { currentData._TaskDisabled = value; }
        }

        public string SecurityActivityName
        {
            get { return currentData._SecurityActivityName; }
            set { currentData._SecurityActivityName = value; }
        }

        public string Task
        {
            get { return currentData._Task; }
            set { currentData._Task = value; }
        }

        public string Description
        {
            get { return currentData._Description; }
            set { currentData._Description = value; }
        }

        public string LimitationValue1Desc
        {
            get { return currentData._LimitationValue1Desc; }
            set { currentData._LimitationValue1Desc = value; }
        }

        public string LimitationValue2Desc
        {
            get { return currentData._LimitationValue2Desc; }
            set { currentData._LimitationValue2Desc = value; }
        }

        public void BeginLoadData()
        {
            _loadingData = true;
        }

        public void EndLoadData()
        {
            _loadingData = false;
        }

        /// <summary>
        /// Returns the loading flag itself: false before any call, true after BeginLoadData, and
        /// false again after EndLoadData.
        /// </summary>
        public bool HasDataLoaded()
        {
            return _loadingData;
        }
    }
}
