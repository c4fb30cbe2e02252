/*
 * Plain data holder pairing a setting Guid with a Name.
 */
namespace MelsaLor.Framework.Models
{
    public class LevelSetting
    {
        public LevelSetting() { }
        public System.Guid SettingId { get; set; }
        public string Name { get; set; }
    }
}
