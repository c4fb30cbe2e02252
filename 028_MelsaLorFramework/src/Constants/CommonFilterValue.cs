namespace MelsaLor.Framework.Constants
{
    /// <summary>
    /// Values of the CommonFilterSetting: common filters join fields by name or alias (the
    /// default, KeyValues.CommonFilterAndShow), or keep each field apart by its id.
    /// </summary>
    public enum CommonFilterValue
    {
        CommonFields = KeyValues.CommonFilterAndShow,
        SeparateFields = 1
    }
}
