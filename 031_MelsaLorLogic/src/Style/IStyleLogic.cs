/*
 * Declares a contract that returns a style string for a module key and stores a ModuleStyle.
 */
using MelsaLor.Framework.Models;

namespace MelsaLor.Logic.Style
{
    public interface IStyleLogic
    {
        string GetStyleOfModule(string moduleKey);

        void SetStyleForModule(ModuleStyle moduleStyle);
    }
}
