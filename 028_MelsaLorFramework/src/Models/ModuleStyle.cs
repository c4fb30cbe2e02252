/*
 * Pairs a module key with its style content, both as plain strings.
 */
namespace MelsaLor.Framework.Models
{
    public class ModuleStyle
    {
        public ModuleStyle() { }
        public string ModuleKey { get; set; }
        public string StyleContent { get; set; }
    }
}
