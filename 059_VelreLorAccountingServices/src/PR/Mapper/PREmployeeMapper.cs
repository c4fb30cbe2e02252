/*
 * Pairs PREmployeeModel property names with PRMEmployee field names, and hands that table to
 * ModelMapperBase through its GetfieldMap override. Every key is a model property name taken with
 * nameof, and every value is a string literal naming the entity field, such as Zip to "Zip_Code"
 * or Ethnicity to "Ethnic".
 */
using VelreLor.AccountingCore.Entities;
using VelreLor.AccountingServices.Common;
using VelreLor.AccountingServices.PR.Model;
using System.Collections.Generic;

namespace VelreLor.AccountingServices.PR.Mapper
{
    /// <summary>
    /// PR Employee Mapper
    /// </summary>
    /// <seealso cref="VelreLor.AccountingServices.Common.ModelMapperBase{VelreLor.AccountingServices.PR.Model.PREmployeeModel, VelreLor.AccountingCore.Entities.PRMEmployee}" />
    public class PREmployeeMapper : ModelMapperBase<PREmployeeModel, PRMEmployee>
    {
        /// <summary>
        /// Gets map for all the mapped
        /// </summary>
        /// <returns>A Dictionary for mapped Fields</returns>
        protected override Dictionary<string, string> GetfieldMap()
        {
            // Each call builds a new dictionary. Because the keys come from nameof, renaming a
            // model property updates its key when the code compiles. The values are plain strings
            // that nothing here checks, so a misspelled field name still compiles. The collection
            // initializer calls Add for each entry, so adding a key that is already listed throws
            // ArgumentException when this method runs.
            return new Dictionary<string, string>
            {
                { nameof(PREmployeeModel.PrimaryKey), "PrimaryKey" },
                { nameof(PREmployeeModel.Name), "Employee_Name" },
                { nameof(PREmployeeModel.Address1), "Address_1" },
                { nameof(PREmployeeModel.Address2), "Address_2" },
                { nameof(PREmployeeModel.Title), "Title" },
                { nameof(PREmployeeModel.Occupation), "Occupation" },
                { nameof(PREmployeeModel.Country), "Country" },
                { nameof(PREmployeeModel.City), "City" },
                { nameof(PREmployeeModel.State), "State" },
                { nameof(PREmployeeModel.Zip), "Zip_Code" },
                { nameof(PREmployeeModel.ForeignState), "Foreign_State" },
                { nameof(PREmployeeModel.ForeignZip), "Foreign_Postal_Code" },
                { nameof(PREmployeeModel.ElectronicW2), "Electronic_W2_Only" },
                { nameof(PREmployeeModel.Email), "Email_address" },
                { nameof(PREmployeeModel.Phone), "Phone_Number" },
                { nameof(PREmployeeModel.Mobile), "Mobile_Phone" },
                { nameof(PREmployeeModel.PayGroup), "Pay_Group" },
                { nameof(PREmployeeModel.Gender), "Gender" },
                { nameof(PREmployeeModel.SkillLevel), "Skill_Level" },
                { nameof(PREmployeeModel.SSN), "Social_Security_Number" },
                { nameof(PREmployeeModel.SMEmployee), "SM_Employee" },
                { nameof(PREmployeeModel.PreferFrench), "Prefer_French" },
                { nameof(PREmployeeModel.BirthDate), "Birth_Date" },
                { nameof(PREmployeeModel.Ethnicity), "Ethnic" },
            };
        }
    }
}
