/*
 * Checks that the metadata service, asked for two aliases that both list the same table, reports
 * each alias's CustomText property under that alias's own field name. A mocked metadata dictionary
 * builds metadata for any property on request. The service is built from that dictionary and two
 * bare service mocks. The test then reads the CustomText entry from each alias's list.
 */
using System.Collections.Concurrent;
using System.Linq;
using System.Reflection;
using Moq;
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingCore.Interfaces.ServiceInterfaces;
using VelreLor.AccountingCore.Metadata;
using VelreLor.AccountingServices.MetaData.Interfaces;
using VelreLor.DppApi.MetaData;
using Xunit;
using static VelreLor.AccountingServices.MetaData.MetaDataMappings;

namespace Backend.Tests.DppApi
{
    public class DppMetaDataServiceTests
    {
        // Equipment and event both list the company table, whose one name definition (labelled "Custom Text") both
        // DTOs' CustomText properties match: each alias reports that field under its own pervasive name.
        [Fact]
        public void AliasesSharingATableKeepTheirOwnFieldNames()
        {
            // Keyed by PropertyInfo, so repeated lookups of one property return the same
            // PropertyMetadata object and never build a second one.
            var definitions = new ConcurrentDictionary<PropertyInfo, PropertyMetadata>();
            var dictionary = new Mock<IMetadataDictionary>();
            // Name is "Type.Property", for example "ABCompany.Company_Name". Only that property's
            // label becomes "Custom Text", and every other label equals its Name, so the shared
            // label is the one match both DTOs can find.
            dictionary.Setup(d => d[It.IsAny<PropertyInfo>()]).Returns((PropertyInfo p) => definitions.GetOrAdd(p, _ => new PropertyMetadata
            {
                Name = p.ReflectedType.Name + "." + p.Name,
                FieldLabel = p.ReflectedType == typeof(ABCompany) && p.Name == "Company_Name" ? "Custom Text" : p.ReflectedType.Name + "." + p.Name,
            }));
            // The other two services are mocks with no setups.
            var service = new DppMetaDataService(dictionary.Object, Mock.Of<IMetadataService>(), Mock.Of<ICustomDescriptionService>());

            // Materialised once, so both assertions search the same result.
            var lists = service.GetPropertyMetadataList(new[] { DppMetaDataAlias.PJFEquipment, DppMetaDataAlias.PJFEvent }).ToList();

            // Single fails if the equipment list holds no CustomText entry or more than one, so
            // this also checks that the entry is unique.
            Assert.Equal("FR_EQP_UD_Txt", lists.Single(l => l.ClassName == "PJFEquipment").MetadataList.Single(m => m.Key == "CustomText").Metadata.Name);
            Assert.Equal("FR_EVT_UD_Txt", lists.Single(l => l.ClassName == "PJFEvent").MetadataList.Single(m => m.Key == "CustomText").Metadata.Name);
        }
    }
}
