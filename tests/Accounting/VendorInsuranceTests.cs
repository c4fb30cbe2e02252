/*
 * Checks that VendorInsuranceMgr turns flat vendor records into one VendorInsurance item per kind
 * of insurance that holds data. V1 fills automobile fields and a workers' comp received date, so
 * it yields two items, with workers' comp first. V2 fills nothing and yields none, so every item
 * belongs to V1. The repository mock is left without setups.
 */
using System;
using System.Linq;
using Moq;
using VelreLor.Accounting;
using VelreLor.Accounting.Domain;
using Xunit;

namespace Backend.Tests.Accounting
{
    public class VendorInsuranceTests
    {
        [Fact]
        public void AFlatVendorRecordSplitsIntoOneItemPerInsuranceKindItHolds()
        {
            var manager = new VendorInsuranceMgr(new Mock<IAPMasterRepository>().Object);
            var flat = new VendorInsuranceFlat
            {
                Vendor = "V1",
                AutoInsCompany = "Road Mutual",
                AutoInsLimit = 500000,
                WorkCompInsReceivedDt = new DateTime(2024, 3, 1)
            };

            manager.Add(flat);
            manager.Add(new VendorInsuranceFlat { Vendor = "V2" });

            var items = manager.VendorInsurances.ToList();
            Assert.Equal(new[] { VendorInsurance.VendorInsuranceType.WorkersComp, VendorInsurance.VendorInsuranceType.Automobile }, items.Select(i => i.Type).ToArray());
            Assert.All(items, i => Assert.Equal("V1", i.Vendor));
            Assert.Equal("Road Mutual", items[1].Company);
            // A received date alone marks the workers' comp item as received.
            Assert.True(items[0].Received);
        }
    }
}
