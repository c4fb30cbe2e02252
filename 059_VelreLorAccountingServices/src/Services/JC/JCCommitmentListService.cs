using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.Practices.Unity;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AccountingCore.SecurityHelpers;
using VelreLor.AccountingServices.Interfaces.Service.JC;
using BusinessEntity = VelreLor.AccountingCore.BusinessEntity;

namespace VelreLor.AccountingServices.Services.JC
{
    /// <summary>
    /// Builds one list entry per commitment and fills vendor names and job descriptions from
    /// lookups built once per call.
    /// </summary>
    public class JCCommitmentListService : IJCCommitmentsListService
    {

        private readonly IJCMCommitmentForListRepository _jcCommitmentForListRepository;
        private readonly IJobListFieldsRepository _jobListFieldsRepository;
        
        /// <summary>
        /// Resolves both repositories from the container. A null container throws before anything
        /// is resolved.
        /// </summary>
        public JCCommitmentListService(IUnityContainer container)
        {
            if (container == null) { throw new ArgumentNullException("container"); }
            _jcCommitmentForListRepository = container.Resolve<IJCMCommitmentForListRepository>();
            _jobListFieldsRepository= container.Resolve<IJobListFieldsRepository>();
        }

        protected JCCommitmentListService(IJCMCommitmentForListRepository jcCommitmentForListRepository, IJobListFieldsRepository jobListFieldsRepository)
        {
            ValidateParameter.IsNotNull(jcCommitmentForListRepository, "jcCommitmentForListRepository");
            ValidateParameter.IsNotNull(jobListFieldsRepository, "jobListFieldsRepository");

            _jcCommitmentForListRepository = jcCommitmentForListRepository;
            _jobListFieldsRepository= jobListFieldsRepository;
        }

        [SageRequiredPermission(Task = "Job Cost Commitments by CC")]
        public IEnumerable<BusinessEntity.JCMCommitmentBusEntityForList> GetList()
        {
            // The repository result is cast to List, so it must return a
            // List<JCMCommitmentForList> or the cast throws InvalidCastException.
            List<JCMCommitmentForList> commitments = (List<JCMCommitmentForList>)_jcCommitmentForListRepository.GetList();

            List<BusinessEntity.APVendorForList> vendors = new List<BusinessEntity.APVendorForList>();
            vendors.Add(new BusinessEntity.APVendorForList { VendorId = "xxx", VendorName = "[Hello All - vendor xxx]" });
            vendors.Add(new BusinessEntity.APVendorForList { VendorId = "yyy", VendorName = "[Hello Again - vendor yyy]" });

            Dictionary<string, string> vendorDict = new Dictionary<string, string>();
            // Dictionary.Add throws on a repeated VendorId, so vendor ids must be unique.
            vendors.ForEach(v => vendorDict.Add(v.VendorId, v.VendorName));

            List<JobListFields> jobs = _jobListFieldsRepository.GetAllJobs().ToList();

            Dictionary<string, string> jobDict= new Dictionary<string, string>();
            // Job ids must be unique, or Add throws ArgumentException and the whole list fails.
            jobs.ForEach(j => jobDict.Add(j.Job,j.Description));

            List<BusinessEntity.JCMCommitmentBusEntityForList> returnList = new List<BusinessEntity.JCMCommitmentBusEntityForList>();

            commitments.ForEach(c =>
            {
                BusinessEntity.JCMCommitmentBusEntityForList commitment = new BusinessEntity.JCMCommitmentBusEntityForList();
                commitment.Commitment = c.Commitment;
                // Only type 1 maps to CostToComplete. Every other value, 0 or 7 alike, becomes
                // PurchaseOrder.
                commitment.CommitmentType = (c.CommitmentType == 1) ? BusinessEntity.JCMCommitmentBusEntityForList.CommitmentTypes.CostToComplete : BusinessEntity.JCMCommitmentBusEntityForList.CommitmentTypes.PurchaseOrder;
                commitment.Description = c.Description;
                commitment.VendorId = c.Vendor;
                commitment.Date = c.Date;
                commitment.JobId = c.Job;
                commitment.ReleasetoAccounting = c.ReleasetoAccounting;
                commitment.CommittedtoJC = c.CommittedtoJC;
                commitment.OnHold = c.OnHold;
                commitment.Closed = c.Closed;
                commitment.Printed = c.Printed;

                // An empty or null vendor leaves VendorName unset, so no "[Vendor not found]"
                // marker appears. The check also keeps a null key out of TryGetValue, which would
                // throw.
                if (!string.IsNullOrEmpty(commitment.VendorId))
                {
                    string vendorName = string.Empty;
                    if (vendorDict != null && vendorDict.TryGetValue(c.Vendor, out vendorName) == true)
                    {
                        commitment.VendorName = vendorName;
                    }
                    else
                    {
                        // A vendor id that is not in the lookup is marked rather than dropped, so
                        // the commitment still appears in the list.
                        commitment.VendorName = "[Vendor not found]";
                    }
                }

                // As with vendors, a commitment with no job keeps a null JobDescription, and only
                // unknown job ids get the marker.
                if (!string.IsNullOrEmpty(commitment.JobId))
                {
                    string jobDescription = string.Empty;
                    if (jobDict != null && jobDict.TryGetValue(c.Job, out jobDescription) == true)
                    {
                        commitment.JobDescription = jobDescription;
                        jobDescription += " (" + c.Job + ")";
                    }
                    else
                    {
                        commitment.JobDescription = "[Job not found]";
                    }
                }

                returnList.Add(commitment);
            }
            );

            return returnList;
        }
    }

}
