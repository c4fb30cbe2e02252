/*
 * Builds two lists of activity category names, one to show and one to hide, from the caller's
 * active application names and abbreviations, and hands both to ActivityCategoryServices in one
 * batch call. Each name in SecurableApplications gives an "Application" category. Each
 * abbreviation in SecurableApplicationAbbreviations gives a Reports category, an Inquiries
 * category and any ODBC Read or Write categories found in the loaded category table. The category
 * table is read once through an entity service, and the same service is given to the batch call.
 */
using System;
using System.Collections.Specialized;
using System.Data;
using Sage.Business.AOF;
using Sage.Business.Security;
using Sage.AOF;
using System.Resources;

namespace Sage.ActivitySecurity.STO
{
 public class ActivityAvailability
 {

  #region Private Properties
  
  /// <summary>
  /// Each get builds a new collection, so a caller that changes the result changes no shared state.
  /// Each abbreviation is checked against scActiveAppAbbr and is used as a prefix in category
  /// names.
  /// </summary>
  private static StringCollection SecurableApplicationAbbreviations
  {
   get
   {
    StringCollection scSecurableApplicationAbbreviations = new StringCollection();
    scSecurableApplicationAbbreviations.Add("AB");
    scSecurableApplicationAbbreviations.Add("AP");
    scSecurableApplicationAbbreviations.Add("AR");
    scSecurableApplicationAbbreviations.Add("BL");
    scSecurableApplicationAbbreviations.Add("CM");
    scSecurableApplicationAbbreviations.Add("CN");
    scSecurableApplicationAbbreviations.Add("EQ");
    scSecurableApplicationAbbreviations.Add("FS");
    scSecurableApplicationAbbreviations.Add("GL");
    scSecurableApplicationAbbreviations.Add("IA");
    scSecurableApplicationAbbreviations.Add("ID");
    scSecurableApplicationAbbreviations.Add("JC");
    scSecurableApplicationAbbreviations.Add("PJ");
    scSecurableApplicationAbbreviations.Add("PM");
    scSecurableApplicationAbbreviations.Add("PR");
		scSecurableApplicationAbbreviations.Add("RT");
		scSecurableApplicationAbbreviations.Add("SM");
		scSecurableApplicationAbbreviations.Add("TC");
		scSecurableApplicationAbbreviations.Add("TR");

    return scSecurableApplicationAbbreviations;
   }
  }

  /// <summary>
  /// Each get builds a new collection. These names are checked against scActiveAppNames, separately
  /// from the abbreviations.
  /// </summary>
  private static StringCollection SecurableApplications
  {
   get
   {
    StringCollection scSecurableApplications = new StringCollection();
    scSecurableApplications.Add("Address Book");
    scSecurableApplications.Add("Accounts Payable");
    scSecurableApplications.Add("Accounts Receivable");
    scSecurableApplications.Add("Billing");
    scSecurableApplications.Add("Cash Management");
    scSecurableApplications.Add("Contracts");
    scSecurableApplications.Add("Equipment Cost");
    scSecurableApplications.Add("Fin Stmt Designer");
    scSecurableApplications.Add("General Ledger");
    scSecurableApplications.Add("Info. Assistant");
    scSecurableApplications.Add("Inquiry Designer");
    scSecurableApplications.Add("Job Cost");
    scSecurableApplications.Add("Project Management");
    scSecurableApplications.Add("Property Management");
    scSecurableApplications.Add("Payroll");
		scSecurableApplications.Add("Remote Time Entry");
		scSecurableApplications.Add("Service Management");
		scSecurableApplications.Add("Timberline Convert");
		scSecurableApplications.Add("Report Designer");

    return scSecurableApplications;
   }
  }

  #endregion

  #region Public Methods
  /// <summary>
  /// This method enables the specified active apps and disable the inactive apps
  /// </summary>
  /// <param name="scActiveAppAbbr">string collection of active app abbreviations</param>
  /// <param name="scActiveAppNames">string collection of active app names</param>
  public static void EnableDisableActiveApplications(StringCollection scActiveAppAbbr, StringCollection scActiveAppNames)
  {
   StringCollection scActiveActivityCategories = new StringCollection();
   StringCollection scInactiveActivityCategories = new StringCollection();
   string sActivityCategory = "";

   //Add all the real time s2k application to the activities to enable/disable list.
   foreach (string sAppName in SecurableApplications)
   {
    // For example, "Payroll" becomes "Payroll Application".
    sActivityCategory = sAppName + " Application";
    // StringCollection.Contains compares with Equals, so the match is exact and case-sensitive; an
    // application name missing from scActiveAppNames goes to the hide list.
    if (scActiveAppNames.Contains(sAppName))
     scActiveActivityCategories.Add(sActivityCategory);
    else
     scInactiveActivityCategories.Add(sActivityCategory);
   }

   //Get entire list of activity categories
   IEntityService entityService = EntityServiceFactory.Create(SessionFactoryLoader.GetSession());
   // Loaded once before the loop and then filtered by RetrieveODBCDataRows for each abbreviation
   // and for both Read and Write.
   DataTable dtActivityCategories = ActivityCategoryClass.GetActivityCategories(entityService);

   //Add all the odbc application reports, application inquiries and odbc access activity categories to the list
   //we're trying to enable/disable.
   foreach (string sAppAbbr in SecurableApplicationAbbreviations)
   {
    // This one lookup decides where all of the application's categories go, so its Reports,
    // Inquiries, ODBC Read and ODBC Write categories always end up in the same list.
    bool bIsActive = scActiveAppAbbr.Contains(sAppAbbr);

    //Add the App's report license activity 
    sActivityCategory = sAppAbbr + " Reports";
    if (bIsActive)
     scActiveActivityCategories.Add(sActivityCategory);
    else
     scInactiveActivityCategories.Add(sActivityCategory);

    // ...and the app's inquiry license activity
    sActivityCategory = sAppAbbr + " Inquiries";
    if (bIsActive)
     scActiveActivityCategories.Add(sActivityCategory);
    else
     scInactiveActivityCategories.Add(sActivityCategory);

    //Then, get all the dynamically named ODBC Access data activities for each application
    ActivityCategoryClass acCurrent = new ActivityCategoryClass();

    //ODBC READ activity categories
    DataRow[] drRows = RetrieveODBCDataRows(dtActivityCategories, "Read", sAppAbbr);

    foreach (DataRow dr in drRows)
    {
     // The same acCurrent object is refilled from each row, and its name is read before the next
     // row overwrites it.
     acCurrent.LoadValues(dr);

     if (bIsActive)
      scActiveActivityCategories.Add(acCurrent.ActivityCategoryName);
     else
      scInactiveActivityCategories.Add(acCurrent.ActivityCategoryName);
    }

    //ODBC WRITE activity categories
    drRows = RetrieveODBCDataRows(dtActivityCategories, "Write", sAppAbbr);

    foreach (DataRow dr in drRows)
    {
     acCurrent.LoadValues(dr);

     if (bIsActive)
      scActiveActivityCategories.Add(acCurrent.ActivityCategoryName);
     else
      scInactiveActivityCategories.Add(acCurrent.ActivityCategoryName);
    }

   }

   ActivityCategoryServices acsActivityCategories = new ActivityCategoryServices();
   acsActivityCategories.EntityService = entityService;
   // Both lists are passed together, with the entity service that produced the category table.
   acsActivityCategories.BatchShowHideActivityCategories(scActiveActivityCategories, scInactiveActivityCategories);
  }
  #endregion

  #region Private Methods

  private static DataRow[] RetrieveODBCDataRows(DataTable dtActivityCategories, string sReadOrWrite, string sAppAbbr)
  {
   // For "Read" and "GL" the filter is Name LIKE 'ODBC Read - GL%', where Name stands for the
   // column named by ActivityCategoryNameColumn; the trailing wildcard also matches names with
   // text after the abbreviation.
   return dtActivityCategories.Select(ActivityCategoryClass.ActivityCategoryNameColumn +
     " LIKE 'ODBC " + sReadOrWrite + " - " + sAppAbbr + "%'");
  }

  #endregion

 }
}
