// Stands in for the AOF framework's Sage.Windows.Forms.AOF.BaseControlInitializationAgent (the metadata-driven form engine is not rebuilt): finds the container and extender in the working set by name.
using System;
using Sage.AOF;

namespace Sage.Windows.Forms.AOF
{
    public class BaseControlInitializationAgent : Agent
    {
        public string FormattingServiceWorkingSetId { get { return "FormattingService"; } }
        public string MetaDataLoaderWorkingSetId { get { return "MetaDataLoader"; } }
        public string MetaDataLoaderInformationWorkingSetId { get { return "MetaDataLoaderInformation"; } }

        public string ControlContainer { get; set; }
        public string ControlExtender { get; set; }

        public event EventHandler<ListProviderFilterInitArgs> ListProviderFilterInit;

        protected override void OnActivate()
        {
            if (ControlContainer == null || !workingSet.Contains(ControlContainer))
                throw new ArgumentException("No control container in the working set: " + ControlContainer);
        }

        protected virtual void OnListProviderFilterInit(ListProviderFilterInitArgs e)
        {
            if (ListProviderFilterInit != null)
                ListProviderFilterInit(this, e);
        }
    }
}
