/*
 * Tests the change request calculator's totals and the add-on delete validator. The first test
 * feeds lines and add-ons out of sequence under the summary pricing method and traces every
 * figure: category totals by cost code, the subtotal line, percentage add-ons on chosen
 * categories, a cumulating add-on and the grand totals. The second test uses mocked repositories.
 * It shows the delete check compares the add-on stamp first and the change request stamp second,
 * and returns the change request when both match.
 */
using System;
using Moq;
using VelreLor.AccountingCore.DTO;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Enums.JC;
using VelreLor.AccountingCore.Interfaces;
using VelreLor.AccountingCore.Interfaces.ServiceInterfaces;
using VelreLor.AccountingCore.Models;
using VelreLor.AccountingServices.Services.PJ.ChangeManagement.ChangeRequest.BusinessProcess;
using VelreLor.AccountingServices.Services.PJ.ChangeManagement.ChangeRequest.Validator;
using Xunit;

namespace Backend.Tests.AccountingServices
{
    public class PJDChangeRequestTests
    {
        /// <summary>
        /// Builds a regular item line. Sequence places it among the lines, and Cost and Price feed
        /// the totals of the category its cost code accumulates into.
        /// </summary>
        private static PJChangeRequestDetail Line(double sequence, string costCode, double cost, double price)
        {
            return new PJChangeRequestDetail { Sequence = sequence, Type = (short)ChangeRequestItemType.RegularItem, Cost_Code = costCode, Cost = cost, Price = price };
        }

        /// <summary>
        /// Pairs a cost code with the category its cost and price accumulate into.
        /// </summary>
        private static JCMCostCodeForExistenceCheck CostCode(string costCode, JCM_Accumulate_As accumulateAs)
        {
            return new JCMCostCodeForExistenceCheck { Cost_Code = costCode, Accumulate_As = (short)accumulateAs };
        }

        [Fact]
        public void SummaryTotalsGoToTheCostCodesAccumulateAsAndAddOnsApplyInSequence()
        {
            // The subtotal line starts with no cost or price; the calculator writes them into it.
            var subtotalLine = new PJChangeRequestDetail { Sequence = 3, Type = (short)ChangeRequestItemType.SubTotal };
            // Given out of order: lines and add-ons are taken by sequence.
            var lines = new[] { Line(4, "900", 50, 60), subtotalLine, Line(2, "200", 200, 260), Line(1, "100", 100, 150) };
            var costCodes = new[] { CostCode("100", JCM_Accumulate_As.Labor), CostCode("200", JCM_Accumulate_As.Material) };
            // Sequence 1 takes 10% of labor and material, sequence 2 is a subtotal, and sequence 3
            // takes 5% of other and cumulates.
            var onOther = new PJDAddOn { Sequence = 3, Type = (short)ChangeRequestAddOnType.Percentage, Other = true, Cumulate = true, Price_Percent = 5, Cost_Percent = 5 };
            var subtotalAddOn = new PJDAddOn { Sequence = 2, Type = (short)ChangeRequestAddOnType.SubTotal };
            var onLaborAndMaterial = new PJDAddOn { Sequence = 1, Type = (short)ChangeRequestAddOnType.Percentage, Labor = true, Material = true, Price_Percent = 10, Cost_Percent = 10 };
            var totals = new PJChangeRequestTotal();

            new PJDCRCalculator().CalculateTotalsOnLineItems(lines, new[] { onOther, subtotalAddOn, onLaborAndMaterial },
                (short)PricingMethodType.Summary, false, null, costCodes, totals);

            // A cost code not in the job's list accumulates as other.
            Assert.Equal(new[] { 100.0, 200, 50 }, new[] { totals.Total_Labor_Cost, totals.Total_Material_Cost, totals.Total_Other_Cost });
            // Each line lands in one category: 100/150 in labor, 200/260 in material, and code
            // 900's 50/60 in other.
            Assert.Equal(new[] { 150.0, 260, 60 }, new[] { totals.Total_Labor_Price, totals.Total_Material_Price, totals.Total_Other_Price });
            // The subtotal line holds the lines since the last subtotal.
            Assert.Equal(300, subtotalLine.Cost);
            Assert.Equal(410, subtotalLine.Price);
            // Ten percent of labor and material: price (150 + 260) * 10% = 41, cost (100 + 200) *
            // 10% = 30.
            Assert.Equal(41, onLaborAndMaterial.Price);
            Assert.Equal(30, onLaborAndMaterial.Cost);
            // A subtotal add-on shows the lines plus the add-ons before it and adds nothing.
            Assert.Equal(511, subtotalAddOn.Price);
            // Cost side: 100 + 200 + 50 + 30 = 380, just as price is 150 + 260 + 60 + 41 = 511.
            Assert.Equal(380, subtotalAddOn.Cost);
            // A cumulating add-on takes the add-ons before it into its base: (60 + 41) * 5%.
            Assert.Equal(101, onOther.Price_Base);
            // On the cost side this add-on takes (50 + 30) * 5% = 4, which the total cost below
            // includes.
            Assert.Equal(5.05, onOther.Price);
            // Subtotal cost sums only the regular lines, 100 + 200 + 50 = 350, so the subtotal
            // line's 300 is not counted twice.
            Assert.Equal(350, totals.Subtotal_Cost);
            // Add-on prices 41 + 5.05 = 46.05; the subtotal add-on contributes nothing.
            Assert.Equal(46.05, totals.Total_Addon_Price);
            // Total cost is 350 + 30 + 4 = 384, and total price is the line prices 470 plus 46.05,
            // giving 516.05.
            Assert.Equal(384, totals.Total_Cost);
            Assert.Equal(516.05, totals.Total_Price);
        }

        [Fact]
        public void DeletingAnAddOnIsRefusedWhenTheClientsStampsAreStale()
        {
            // Every stamp is set from this one time: the stored add-on stamp is read itself and
            // the change request's is five minutes later, so requests can sit just before, at or
            // after them.
            var read = new DateTime(2024, 3, 1, 9, 0, 0);
            var changeRequests = new Mock<IPJChangeRequestRepository>();
            changeRequests.Setup(r => r.Get(It.IsAny<PJChangeRequestKey>()))
                .Returns(new PJChangeRequest { Change_Request_Index = 4, Number = "CR-4", DateTimeStamp = read.AddMinutes(5) });
            var addOns = new Mock<IPJDAddOnRepository>();
            addOns.Setup(r => r.Get(It.IsAny<PJDAddOnKey>())).Returns(new PJDAddOn { Change_Request_Index = 4, DateTimeStamp = read });
            var descriptions = new Mock<ICustomDescriptionService>();
            // Descriptions return their key unchanged, so refusal messages need no lookup.
            descriptions.Setup(d => d.GetCustomDescription(It.IsAny<string>())).Returns((string s) => s);
            var validator = new PJDAddOnServiceValidator(changeRequests.Object, addOns.Object, descriptions.Object);

            // The add-on was saved since the client read it: refused before its change request is read.
            Assert.Throws<ConcurrencyException>(() => validator.ValidateDeleteAddOnGridLineRequest(
                new PJCRDeleteAddOnDTO { AddOnIndex = 7, AddOnDateTimeStamp = read.AddSeconds(1), ChangeRequestDateTimeStamp = read.AddMinutes(5) }));
            // The change request is never read, which shows the add-on stamp is checked first and
            // the check stops at that mismatch.
            changeRequests.Verify(r => r.Get(It.IsAny<PJChangeRequestKey>()), Times.Never());
            // The add-on is current but its change request was saved since: refused too.
            Assert.Throws<ConcurrencyException>(() => validator.ValidateDeleteAddOnGridLineRequest(
                new PJCRDeleteAddOnDTO { AddOnIndex = 7, AddOnDateTimeStamp = read, ChangeRequestDateTimeStamp = read }));
            // Both current: the change request is handed back.
            Assert.Equal("CR-4", validator.ValidateDeleteAddOnGridLineRequest(
                new PJCRDeleteAddOnDTO { AddOnIndex = 7, AddOnDateTimeStamp = read, ChangeRequestDateTimeStamp = read.AddMinutes(5) }).Number);
        }
    }
}
