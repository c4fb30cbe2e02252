// Stand-in for Nancy's Pipelines: the application's hooks, copied for each request.
namespace Nancy.Bootstrapper
{
    public class Pipelines : IPipelines
    {
        public Pipelines()
        {
            AfterRequest = new AfterPipeline();
            OnError = new ErrorPipeline();
        }

        public Pipelines(IPipelines application)
        {
            AfterRequest = new AfterPipeline(application.AfterRequest);
            OnError = new ErrorPipeline(application.OnError);
        }

        public AfterPipeline AfterRequest { get; private set; }

        public ErrorPipeline OnError { get; private set; }
    }
}
