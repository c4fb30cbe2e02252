namespace MelsaLor.Framework.Models.Setting
{
    /// <summary>
    /// Limits shared by every tenant's settings; new PerformanceSetting instances start from them.
    /// </summary>
    public static class TelteraSynchronized
    {
        public static int QueryFiterLimit = 1000;
    }
}
