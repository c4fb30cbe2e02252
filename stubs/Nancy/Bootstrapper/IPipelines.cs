// Stand-in for Nancy's IPipelines: the hooks run after each request and on its errors.
namespace Nancy.Bootstrapper
{
    public interface IPipelines
    {
        AfterPipeline AfterRequest { get; }

        ErrorPipeline OnError { get; }
    }
}
