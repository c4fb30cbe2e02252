/*
 * Plain location data holders for countries, postal codes and cities, with only properties and
 * empty constructors. Coordinates, population and elevation are all strings, so any numeric use
 * needs parsing by the caller.
 */
namespace MelsaLor.Framework.Models
{
    /// <summary>
    /// Country name, its Code2 and Code3 codes and its continent, all as strings.
    /// </summary>
    public class CountryCode
    {
        public CountryCode() { }
        public string Name { get; set; }
        public string Code2 { get; set; }
        public string Code3 { get; set; }
        public string Continent { get; set; }
    }

    /// <summary>
    /// One postal code entry with its place, province, coordinates and country.
    /// </summary>
    public class PostCode
    {
        public PostCode() { }
        public string PostalCode { get; set; }
        public string PlaceName { get; set; }
        public string Province { get; set; }
        public string Latitude { get; set; }
        public string Longitude { get; set; }
        /// <summary>
        /// A string, not an instance of the CountryCode class above.
        /// </summary>
        public string CountryCode { get; set; }
        public string CountryName { get; set; }
    }

    /// <summary>
    /// City record with names, coordinates, feature and administrative codes, country, population,
    /// time zone and four CityNameDisplay variants.
    /// </summary>
    public class City
    {
        public City() { }
        public string GeonameId { get; set; }
        public string Name { get; set; }
        public string AsciiName { get; set; }
        public string AlternateNames { get; set; }
        public string Latitude { get; set; }
        public string Longitude { get; set; }
        public string FeatureClasss { get; set; }
        public string FeatureCode { get; set; }
        public string CountryCode { get; set; }
        public string CountryCode3 { get; set; }
        public string CountryName { get; set; }
        public string Cc2 { get; set; }
        public string Admin1Code { get; set; }
        public string Admin2Code { get; set; }
        public string Admin3Code { get; set; }
        public string Admin4Code { get; set; }
        public string Population { get; set; }
        public string Elevation { get; set; }
        public string Dem { get; set; }
        public string Timezone { get; set; }
        /// <summary>
        /// The only non-string field; null when no modification date is set.
        /// </summary>
        public System.DateTime? ModificationDate { get; set; }
        public string WoeName { get; set; }
        public string HcA2 { get; set; }
        public string CityNameDisplayUS { get; set; }
        public string CityNameDisplayUK { get; set; }
        public string CityNameDisplayDE { get; set; }
        public string CityNameDisplayIT { get; set; }
    }
}
