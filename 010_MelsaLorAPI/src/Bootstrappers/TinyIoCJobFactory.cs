/*
 * Quartz job factory that creates each fired job by resolving its JobType from the TinyIoC
 * container; ReturnJob does nothing with jobs handed back.
 */
using Quartz;
using Quartz.Spi;
using Nancy.TinyIoc;

namespace MelsaLor.API.Bootstrappers
{
    public class TinyIoCJobFactory : IJobFactory
    {
        readonly TinyIoCContainer _container;

        public TinyIoCJobFactory(TinyIoCContainer container)
        {
            _container = container;
        }
        public IJob NewJob(TriggerFiredBundle bundle, IScheduler scheduler)
        {
            return (IJob)_container.Resolve(bundle.JobDetail.JobType);
        }

        public void ReturnJob(IJob job)
        {
        }
    }
}
