/*
 * Permission tree for data setup: DataSetup owns a DataModel and an AdvancedSettings, and
 * DataModel owns a CustomView. Each child is created in its owner's constructor, so none starts
 * null. Every level keeps its own TenantAccess, and nothing here combines a parent's value with a
 * child's.
 */
namespace MelsaLor.Framework.Models.Permissions.DataSetup
{
    public class AdvancedSettings
    {
        public AdvancedSettings()
        {

        }
        public bool Category { get; set; }
        public bool Others { get; set; }
        public int TenantAccess { get; set; }
    }
    public class CustomView
    {
        public CustomView()
        {

        }
        public bool Create { get; set; }
        public bool Edit { get; set; }
        public bool Delete { get; set; }
        public int TenantAccess { get; set; }
    }
    public class DataModel
    {
        public DataModel()
        {
            CustomView = new CustomView();
        }
        /// <summary>
        /// Value is held apart from the CustomView flags; nothing in this class ties Create, Edit
        /// or Delete to it.
        /// </summary>
        public bool Value { get; set; }
        public CustomView CustomView { get; set; }
        public int TenantAccess { get; set; }
    }
    public class DataSetup
    {
        public DataSetup()
        {
            AdvancedSettings = new AdvancedSettings();
            DataModel = new DataModel();
        }
        public DataModel DataModel { get; set; }
        public AdvancedSettings AdvancedSettings { get; set; }
        public int TenantAccess { get; set; }

    }
}
