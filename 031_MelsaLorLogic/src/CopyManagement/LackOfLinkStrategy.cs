/*
 * Declares the strategy contract for handling a subreport link while copying. It also provides a
 * strategy that drops the link by resetting the setting Id to an empty Guid.
 */
using MelsaLor.Core.Utility;
using MelsaLor.Framework.Constants;
using MelsaLor.Framework.Models.ReportDesigner;
using MelsaLor.Framework.Utility;
using System;

namespace MelsaLor.Logic.CopyManagement
{
    public abstract class LackOfLinkStrategy
    {
        public abstract void Execute(SubReportLinkInfo subReportLinkInfo);
    }

    public class RemoveLinkStrategy : LackOfLinkStrategy
    {
        public RemoveLinkStrategy()
        {
        }

        public override void Execute(SubReportLinkInfo subReportLinkInfo)
        {
            subReportLinkInfo.SubReportSetting.Id = default(Guid);
        }
    }
}
