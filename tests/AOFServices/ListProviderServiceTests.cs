using System;
using Sage.AOF;
using Sage.Business.AOF.Services;
using Xunit;

namespace Backend.Tests.AOFServices
{
    /// <summary>
    /// The list providers are looked up among the entity extensions of the shipped AOF metadata.
    /// </summary>
    public class ListProviderServiceTests
    {
        [Fact]
        public void AnEntityWithoutAListProviderExtensionHasNone()
        {
            Assert.False(ListProviderService.HasListProvider(new TestSession(), Guid.NewGuid()));
        }
    }
}
