/*
 * Checks convention-based resolution in the static UnityManager. An interface resolves to its
 * implementing class, constructor dependencies are resolved along the way, a custom registration
 * overrides the convention, and a type outside the convention namespaces cannot be resolved.
 */
using Microsoft.Practices.Unity;
using VelreLor.DependencyInjection;
using VelreLor.Tests.Conventions;
using Xunit;

namespace Backend.Tests.DependencyInjection
{
    public class UnityManagerTests
    {
        [Fact]
        public void A_service_is_resolved_by_convention_with_its_dependencies()
        {
            // JobService's only constructor takes an IJobRepository, so resolving it also resolves
            // JobRepository, which yields "Job 7" for id 7.
            var service = UnityManager.Resolve<IJobService>();

            Assert.IsType<JobService>(service);
            Assert.Equal("Job 7", service.Describe(7));
        }

        [Fact]
        public void Only_velrelor_classes_are_registered_and_custom_registrations_replace_the_convention()
        {
            // Under the convention, IJobNote maps to JobNote. PlainJobNote sits outside the
            // convention namespaces and is reachable only through this registration.
            UnityManager.AddCustomRegistrations(c => c.RegisterType<IJobNote, PlainJobNote>());

            Assert.IsType<PlainJobNote>(UnityManager.Resolve<IJobNote>());
            // OutsideService implements this interface but lives in Backend.Tests, so nothing is
            // registered for it and Unity throws.
            Assert.Throws<ResolutionFailedException>(() => UnityManager.Resolve<IOutsideService>());
        }

        public interface IOutsideService
        {
        }

        public class OutsideService : IOutsideService
        {
        }

        public class PlainJobNote : IJobNote
        {
        }
    }
}

// UnityManager registers by convention only the classes of VelreLor.* namespaces, so these
// classes stand in such a namespace.
namespace VelreLor.Tests.Conventions
{
    public interface IJobRepository
    {
        string Name(int id);
    }

    public class JobRepository : IJobRepository
    {
        public string Name(int id) => "Job " + id;
    }

    public interface IJobService
    {
        string Describe(int id);
    }

    public class JobService : IJobService
    {
        private readonly IJobRepository repository;

        /// <summary>
        /// The repository arrives only through this constructor, so the container must supply one
        /// to build the service.
        /// </summary>
        public JobService(IJobRepository repository)
        {
            this.repository = repository;
        }

        public string Describe(int id) => this.repository.Name(id);
    }

    public interface IJobNote
    {
    }

    public class JobNote : IJobNote
    {
    }
}
