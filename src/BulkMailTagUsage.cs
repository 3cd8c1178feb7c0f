/*
 * Defines the bulk mail tags. Each member has a Category attribute naming its group and a
 * Description attribute holding three comma-separated fields: a display label, a bracketed
 * placeholder token, and a true or false flag. Within each token, %% takes the place of the
 * label's space, so First Name becomes [First%%Name]. The flag is true only for FirstName,
 * LastName and CompanyName.
 */
using System.ComponentModel;

namespace PELDEBEX.ServerCluster.Email
{
    public enum BulkMailTagUsage
    {
        [Category("Contact")]
        [Description("First Name,[First%%Name],true")]
        FirstName,
        [Category("Contact")]
        [Description("Last Name,[Last%%Name],true")]
        LastName,
        [Category("Contact")]
        [Description("Prefix,[Prefix],false")]
        Prefix,
        [Category("Contact")]
        [Description("Middle Name,[Middle%%Name],false")]
        MiddleName,
        [Category("Contact")]
        [Description("Job Title,[Job%%Title],false")]
        JobTitle,
        [Category("Contact")]
        [Description("Default Address,[Default%%Address],false")]
        DefaultAddress,
        [Category("Contact")]
        [Description("Business Address,[Business%%Address],false")]
        BusinessAddress,
        [Category("Contact")]
        [Description("Home Address,[Home%%Address],false")]
        HomeAddress,
        [Category("Contact")]
        [Description("Default Phone,[Default%%Phone],false")]
        DefaultPhone,
        [Category("Contact")]
        [Description("Business Phone,[Bussiness%%Phone],false")]
        BusinessPhone,
        [Category("Contact")]
        [Description("Home Phone,[Home%%Phone],false")]
        HomePhone,
        [Category("Contact")]
        [Description("Mobile Phone,[Mobile%%Phone],false")]
        MobilePhone,
        [Category("Contact")]
        [Description("Fax Number,[Fax%%Number],false")]
        FaxNumber,
        
        /// <summary>
        /// Company tags start here, and their Category string matches the Company member of
        /// BulkMailTagCategory.
        /// </summary>
        [Category("Company")]
        [Description("Company Name,[Company%%Name],true")]
        CompanyName,
        [Category("Company")]
        [Description("Address,[Address],false")]
        Address,
        [Category("Company")]
        [Description("Phone,[Phone],false")]
        CompanyPhone,
        /// <summary>
        /// This has the same token as the contact FaxNumber, so only the Category attribute tells
        /// the two apart.
        /// </summary>
        [Category("Company")]
        [Description("Fax Number,[Fax%%Number],false")]
        CompanyFaxNumber,

        /// <summary>
        /// Its Category string, Custom, has no counterpart in BulkMailTagCategory.
        /// </summary>
        [Category("Custom")]
        [Description("Custom,[Custom],false")]
        Custom
    }
}
