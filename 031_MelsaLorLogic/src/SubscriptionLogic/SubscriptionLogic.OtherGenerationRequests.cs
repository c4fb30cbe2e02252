/*
 * Provides the subscription operations of a partial logic class. Filter fields, operator lists,
 * users and subscriptions are read from SubscriptionBusinessProxy and wrapped in response objects
 * that carry a SubscriptionResultCode. Save and update run a fixed sequence of checks before
 * calling the proxy. GetSubscriptionList decides for each subscription whether the caller may see
 * it and whether it is read-only, based on the caller's role, an optional filter formula and
 * automatically added User and ReportDisplayType filters. Those filter items are lower-cased in
 * place by FilterTableFilterFormulaAddRoles, turned into predicate fragments by
 * GetPredicateFromFilterItem, joined by their JoinType and evaluated by ExpressionEvaluatorProxy.
 * Async proxy calls are made blocking through Utils.AsyncHelper.RunSync, so their exceptions
 * surface in the calling method.
 */
using System;
using System.Linq;
using MelsaLor.Framework.Models;
using MelsaLor.Framework.Models.Common;
using MelsaLor.Framework.Models.DBStructure;
using MelsaLor.Framework.Models;
using MelsaLor.Framework.Models.ReportDesigner;
using MelsaLor.Framework.Constants;
using MelsaLor.Core;
using System.Data;
using MelsaLor.Logging;
using System.Transactions;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using MelsaLor.RDBMS;
using Newtonsoft.Json;
using MelsaLor.Resource;
using MelsaLor.SystemRepository;
using System.IO;
using MelsaLor.Framework.Exceptions;
using MelsaLor.Logic.Contracts;

namespace MelsaLor.Logic.SubscriptionLogic
{
    public partial class SubscriptionLogic : BusinessLogicBase, ISubscriptionLogic
    {
        #region Public Methods
        /// <summary>
        /// Maps each common filter field from the proxy into a ReportFilterField. QuerySourceId and
        /// ReportId are re-parsed from their string form, so each must format as a valid GUID or
        /// Guid.Parse throws, while a null ReportId stays null. Visible, Filterable and
        /// IsCalculated go through Convert.ToBoolean. IsParameter is true only when the field's
        /// Type equals ParameterTypeName.
        /// </summary>
        public SubscriptionResultResponse GetCommonFilterFields()
        {
            var filterFieldList = SubscriptionBusinessProxy.GetCommonFilterFields();
            var rlt = new SubscriptionResultResponse();

            rlt.ResultCode = (int)SubscriptionResultCode.SubscriptionGetCommonFilterFieldsOK;            
            rlt.CommonFilterFields = filterFieldList.Select(g => new ReportFilterField
            {
                DataType = g.TelteraDataType,
                SourceFieldDisplayName = g.Label,
                SourceFieldName = g.Name,
                SourceDataObjectName = g.QuerySourceName,
                QuerySourceFieldId = g.Id,
                QuerySourceId = Guid.Parse(g.QuerySourceId.ToString()),
                SourceFieldVisible = Convert.ToBoolean(g.Visible),
                SourceFieldFilterable = Convert.ToBoolean(g.Filterable),
                SortType = NAME_SEPARATOR,
                IsParameter = g.Type == ParameterTypeName,
                ReportId = g.ReportId == null ? null : (Guid?)Guid.Parse(g.ReportId.ToString()),
                IsCalculated = Convert.ToBoolean(g.IsCalculated)
            }
            ).ToList();

            return rlt;
        }

        /// <summary>
        /// Flattens operator groups so that each operator in each group's FilterOperators becomes
        /// one tuple of (Id, Name, Label, group Name). An operator listed in two groups therefore
        /// yields two tuples, and a group with no operators contributes none.
        /// </summary>
        public SubscriptionResultResponse GetStringOperatorList()
        {
            var rlt = new SubscriptionResultResponse();
            var list = SubscriptionBusinessProxy.GetStringOperatorList();

            rlt.ResultCode = (int)SubscriptionResultCode.SubscriptionGetStringOperatorListOK;
            rlt.OperatorList = list.SelectMany(g => g.FilterOperators, (g, r) => new { r.Id, r.Name, r.Label, GroupName = g.Name }).Select(
                g => new Tuple<Guid, string, string, string>(g.Id, g.Name, g.Label, g.GroupName)
            ).ToList();

            return rlt;
        }

        /// <summary>
        /// Flattens operators the same way as GetStringOperatorList, but reads the non-string
        /// operator groups and returns its own result code.
        /// </summary>
        public SubscriptionResultResponse GetNonStringOperatorList()
        {
            var rlt = new SubscriptionResultResponse();
            var list = SubscriptionBusinessProxy.GetNonStringOperatorList();

            rlt.ResultCode = (int)SubscriptionResultCode.SubscriptionGetNonStringOperatorListOK;
            rlt.OperatorList = list.SelectMany(g => g.FilterOperators, (g, r) => new { r.Id, r.Name, r.Label, GroupName = g.Name }).Select(
                g => new Tuple<Guid, string, string, string>(g.Id, g.Name, g.Label, g.GroupName)
            ).ToList();

            return rlt;
        }

        /// <summary>
        /// Returns the proxy's user list unchanged; the lookups by name and email below call this
        /// method and filter the result in memory.
        /// </summary>
        public List<UserDetail> GetUserDetailList()
        {
            return SubscriptionBusinessProxy.GetUserDetailList();
        }

        /// <summary>
        /// Compares names without regard to case after trimming both sides, so "  Ann " matches a
        /// user named "ann". Every match is returned, so duplicate names give several entries and
        /// no match gives an empty list. A null userName throws on ToLower.
        /// </summary>
        public List<UserDetail> GetUserDetailByName(string userName)
        {
            var userNameLowercase = userName.ToLower().Trim();
            var lst = GetUserDetailList();
            return lst.Where(x => x.Name.ToLower().Trim() == userNameLowercase).ToList();
        }

        /// <summary>
        /// Casts each entry to User and returns the first whose trimmed, lower-cased email equals
        /// the value built from Constants.RX_DEFAULT_ADMIN, or null when none matches.
        /// Cast&lt;User&gt; throws if an entry is not a User.
        /// </summary>
        public User GetDefaultAdmin()
        {
            var lst = GetUserDetailList();
            return lst.Cast<User>().FirstOrDefault(u => u.EmailAddress.ToLower().Trim() == CultureIndependentStringValue.Create(Constants.RX_DEFAULT_ADMIN));
        }

        public SubscriptionCommonFilterField GetCommonFilterFieldById(Guid? reportId, Guid querySourceFieldId)
        {
            return SubscriptionBusinessProxy.GetCommonFilterFieldById(reportId, querySourceFieldId);
        }

        public SubscriptionCommonFilterField GetCommonFilterFieldByName(Guid? reportId, string name)
        {
            return SubscriptionBusinessProxy.GetCommonFilterFieldByName(reportId, name);
        }

        /// <summary>
        /// Runs the checks in a fixed order: the user's email must be among the known users
        /// (compared without regard to case), the subject must not be blank, at least one
        /// attachment must exist, and a dashboard needs a layout with a part list. The first failed
        /// check sets its result code and nothing is saved. On success the same subscription object
        /// is returned in the response.
        /// </summary>
        public SaveSubscriptionResultResponse SaveSubscription(Subscription subscription)
        {
            var listEmail = GetUserDetailList();
            // subscription.User and its EmailAddress must be non-null here, or the comparison
            // throws before any result code is set.
            var isInUsers = listEmail.FirstOrDefault(x => x.EmailAddress.ToLower().Equals(subscription.User.EmailAddress.ToLower()));
            var rlt = new SaveSubscriptionResultResponse();
            if (isInUsers == null)
            {
                rlt.ResultCode = (int)SubscriptionResultCode.SubscriptionUserNotFound;
            }
            else
            {
                // validate subscription
                if (String.IsNullOrWhiteSpace(subscription.SubjectContent))
                    rlt.ResultCode = (int)SubscriptionResultCode.SubscriptionSubjectEmpty;
                else if (subscription.Attachments == null || subscription.Attachments.Count == 0)
                    rlt.ResultCode = (int)SubscriptionResultCode.SubscriptionAttachmentsEmpty;
                else if (subscription.ReportType == TargetReportType.Dashboard && (subscription.DashBoardLayout == null || subscription.DashBoardLayout.DashboardPartList == null))
                {
                    rlt.ResultCode = (int)SubscriptionResultCode.SubscriptionDashBoardLayoutEmpty;
                }
                else
                {
                    try
                    {
                        // RunSync blocks until the async save completes, so a failure is raised
                        // inside this try and becomes GeneralError; the exception itself is not
                        // passed on to the caller.
                        Utils.AsyncHelper.RunSync(() => SubscriptionBusinessProxy.SaveSubscription(subscription));
                        rlt.ResultCode = (int)SubscriptionResultCode.SaveSubscriptionOK;                        
                        rlt.Subscription = subscription;
                    }
                    catch (Exception)
                    {
                        rlt.ResultCode = (int)SubscriptionResultCode.GeneralError;
                    }
                }               
            }
            return rlt;
        }

        /// <summary>
        /// Applies the same validation sequence and result codes as SaveSubscription, including
        /// SaveSubscriptionOK on success, but passes the subscription to the proxy's update call
        /// instead of its save call.
        /// </summary>
        public SaveSubscriptionResultResponse UpdateSubscription(Subscription subscription)
        {
            // validate subscription is not empty
            var rlt = new SaveSubscriptionResultResponse();

            var listEmail = GetUserDetailList();
            var isInUsers = listEmail.FirstOrDefault(x => x.EmailAddress.ToLower().Equals(subscription.User.EmailAddress.ToLower()));
            if (isInUsers == null)
            {
                rlt.ResultCode = (int)SubscriptionResultCode.SubscriptionUserNotFound;
            }
            else
            {
                if (String.IsNullOrWhiteSpace(subscription.SubjectContent))
                    rlt.ResultCode = (int)SubscriptionResultCode.SubscriptionSubjectEmpty;
                else if (subscription.Attachments == null || subscription.Attachments.Count == 0)
                    rlt.ResultCode = (int)SubscriptionResultCode.SubscriptionAttachmentsEmpty;
                else if (subscription.ReportType == TargetReportType.Dashboard && (subscription.DashBoardLayout == null || subscription.DashBoardLayout.DashboardPartList == null))
                {
                    rlt.ResultCode = (int)SubscriptionResultCode.SubscriptionDashBoardLayoutEmpty;
                }
                else
                {
                    try
                    {
                        Utils.AsyncHelper.RunSync(() => SubscriptionBusinessProxy.UpdateSubscription(subscription));
                        rlt.ResultCode = (int)SubscriptionResultCode.SaveSubscriptionOK;
                        rlt.Subscription = subscription;
                    }
                    catch (Exception)
                    {
                        rlt.ResultCode = (int)SubscriptionResultCode.GeneralError;
                    }                    
                }                
            }
            return rlt;
        }

        /// <summary>
        /// Always reports GetSubscriptionDetailOK, even when the proxy returns null for an unknown
        /// id.
        /// </summary>
        public SubscriptionDetailResultResponse GetSubscriptionDetail(System.Guid id)
        {
            var subscription = Utils.AsyncHelper.RunSync(() => SubscriptionBusinessProxy.GetSubscriptionById(id));
            return new SubscriptionDetailResultResponse() 
            { 
                Subscription = subscription, 
                ResultCode = (int)SubscriptionResultCode.GetSubscriptionDetailOK 
            };
        }

        /// <summary>
        /// Delete a list of subscription with ID
        /// </summary>
        /// <param name="listIds">List of ID need to delete</param>
        public SubscriptionListResultResponse DeleteSubscription(List<Guid> listIds)
        {
            // Deletes ids one at a time. If a call throws, the loop stops: earlier ids are already
            // deleted and later ones are not attempted.
            for (var i = 0; i < listIds.Count; i++)
                SubscriptionBusinessProxy.DeleteSubscriptionById(listIds[i]);

            return new SubscriptionListResultResponse() {ResultCode = (int) SubscriptionResultCode.DeleteSubscriptionOK};
        }

        /// <summary>
        /// Loads one page of the user's subscriptions and then decides for each entry whether it is
        /// visible and whether it is read-only on the front end. An entry is kept when isMatched or
        /// isRoleMatched ends up true and its id is not listed in ExceptIds.
        /// </summary>
        public SubscriptionListResultResponse GetSubscriptionList(GetSubscriptionRequest request)
        {
            // An "@" in RequestUsername is taken to mean that the request filters by a specific
            // email rather than by the caller's own login.
            var requestUsernameIsEmail = request.RequestUsername.Contains("@");
            // Keyed by field Id so that GetBetweenSQLCondition can look up fields; a duplicate Id
            // makes ToDictionary throw.
            Dictionary<Guid, SubscriptionCommonFilterField> dictCommonFilterFields = DataProvider.DataAccess.GetCommonFilterFields().ToDictionary(k => k.Id, v => v);

            var subscriptionResult  = Utils.AsyncHelper.RunSync(() => SubscriptionBusinessProxy.GetSubscriptionList(request.RequestUsername, request.RecordStart, request.RecordCount));
            List<Subscription> listSubscriptions = subscriptionResult.SubscriptionList.ToList();

            // If the current user cannot be resolved, these defaults apply: the caller is not a
            // super admin, and "admin" is the name used for ownership checks and for the role
            // filter value.
            bool isSuperAdmin = false;
            string adminName = "admin";
            try
            {
                // Any exception from GetCurrentUser is swallowed by the empty catch, and the
                // defaults above stay in place.
                User user = GetCurrentUser();
                isSuperAdmin = user.IsSuperAdmin;
                adminName = user.EmailAddress;
            }
            catch { }
            
            var hasFilteringFormula = !string.IsNullOrWhiteSpace(request.FilteringFormula);

            var result = new List<Subscription>();

            foreach (var subscription in listSubscriptions)
            {
                // The formula items are split and converted again for every subscription, because
                // later steps lower-case and reorder them; a fresh list keeps those changes from
                // reaching the next subscription. roleConditionItem is an OR "Like" match of the
                // User field against the lower-cased admin name, and its operators are fetched
                // from the proxy on every pass.
                var filterItemList = hasFilteringFormula ? request.FilteringFormula.Split(FILTERS_SEPARATOR).Select(ConvertToFilterItem).ToList() : new List<FilterItem>();
                // role filter condition
                var roleConditionItem = new FilterItem()
                {
                    JoinType = "OR",
                    QuerySourceField = new ReportFilterField()
                    {
                        SourceFieldName = "User",
                        DisplayName = "User",
                        SourceDataObjectName = DbStructureContext.DataContext.Name,
                        DataType = "String",
                        QuerySourceFieldOperators = Utils.AsyncHelper.RunSync(() => SubscriptionBusinessProxy.GetMatchOperators(DataType.String))
                    },
                    OperatorValue = "Like",
                    FieldValue = new List<object>() { adminName.ToLower() }
                };

                // Row and column come from the dashboard layout and are null when there is no
                // layout; the checks below treat null as having no dashboard data.
                var dataRow = subscription.DashBoardLayout == null ? null : subscription.DashBoardLayout.SubscriptionRow;
                var dataColumn = subscription.DashBoardLayout == null? null: subscription.DashBoardLayout.SubscriptionColumn;

                // An entry starts as read-only when its row's data source has any common filter
                // field flagged FilterByCurrentUser. The role branches below only OR further
                // reasons into this flag and never clear it.
                subscription.IsReadOnlyOnFrontEnd = dataRow != null && dataRow.SubscriptionTable.SubscriptionDataSource.SubscriptionCommonFilterFieldList.Any(item => item.FilterByCurrentUser);

                // isMatched starts true and is only ANDed downward; isRoleMatched starts from the
                // request's MatchByRole and is only ORed upward.
                var isMatched = true;
                var isRoleMatched = request.MatchByRole;     
                // filter by Id
                if (request.Id.HasValue)
                {
                    // Ids are compared by their string form and a mismatch skips the entry. After
                    // this, an entry with a non-empty Id and no attachments is skipped, while the
                    // Guid.Empty default entry is kept even without attachments.
                    if (request.Id.ToString() != subscription.Id.ToString())
                        continue;
                }

                // default subscription has no attachment
                if (subscription.Id != Guid.Empty && subscription.Attachments.Count == 0)
                    continue;

                // True only when the request names an email that equals the owner's email exactly,
                // with case mattering.
                var emailRequestMatched = requestUsernameIsEmail && request.RequestUsername == subscription.User.EmailAddress;
                // Admin can view all subscriptions
                if (isSuperAdmin)
                {
                    // For a super admin, an email match leaves isMatched unchanged. Otherwise an
                    // entry owned by someone else is marked read-only and accepted through
                    // isRoleMatched, so it is listed even if the predicate below fails. For
                    // example, with owner "b@x" and admin "a@x" the entry becomes read-only and
                    // isRoleMatched becomes true. The admin's own entries keep isMatched.
                    if (emailRequestMatched)
                        isMatched &= true;
                    else
                    {
                        subscription.IsReadOnlyOnFrontEnd |= !subscription.User.EmailAddress.Equals(adminName, StringComparison.InvariantCultureIgnoreCase);
                        if (subscription.IsReadOnlyOnFrontEnd)
                            isRoleMatched |= true;
                        else
                            isMatched &= true;
                    }
                }
                // Authors can view limited case
                else if (request.ListUserRoles.Contains(BuiltInRoles.Author.ToString()))
                {
                    // Author filter with another email
                    if (requestUsernameIsEmail)
                    {
                        // An Author filtering by email sees only entries owned by exactly that
                        // email, and any entry whose owner differs from it is read-only.
                        isMatched &= emailRequestMatched;
                        subscription.IsReadOnlyOnFrontEnd |= !Equals(request.RequestUsername, subscription.User.EmailAddress);
                    }
                    else
                    {
                        // Without an email filter, Authors see entries they created. They also see
                        // dashboard entries that have a column, are owned by the current user
                        // name, were not created by them and are not already read-only. This
                        // branch runs only when ListUserRoles contains Author, so the role test
                        // inside it is always true here.
                        isMatched &= subscription.IsCreator ||

                             // Author can view dashboards created by other authors when {FilterByCurrentUser} is false
                             (dataColumn != null
                                && (subscription.User.EmailAddress.Equals(adminName, StringComparison.InvariantCultureIgnoreCase))
                                && !subscription.IsCreator
                                && !subscription.IsReadOnlyOnFrontEnd
                                && request.ListUserRoles.Contains(BuiltInRoles.Author.ToString())
                            );
                        // Read-only unless the caller is the creator or the entry is a dashboard
                        // with a column owned by the current user name.
                        subscription.IsReadOnlyOnFrontEnd |= !(subscription.IsCreator || (dataColumn != null
                                && (subscription.User.EmailAddress.Equals(adminName, StringComparison.InvariantCultureIgnoreCase))));
                    }
                }
                // Viewer can view dashboards created by admin when {FilterByCurrentUser} is false
                else
                {
                    // View filter with another email
                    if (requestUsernameIsEmail)
                    {
                        // Applies the same email rule as the Author branch to all other roles.
                        isMatched &= emailRequestMatched;
                        subscription.IsReadOnlyOnFrontEnd |= !Equals(request.RequestUsername, subscription.User.EmailAddress);
                    }
                    else
                    {
                        // Other roles see entries they created, or dashboard entries owned by the
                        // current user name whose column data source has a null or non-empty
                        // filter field list. For example, a column whose list is empty is not
                        // matched unless the caller is the creator.
                        isMatched &= subscription.IsCreator ||
                            (dataColumn != null
                            && (dataColumn.SubscriptionTable.SubscriptionDataSource.SubscriptionCommonFilterFieldList == null || dataColumn.SubscriptionTable.SubscriptionDataSource.SubscriptionCommonFilterFieldList.Count > 0)
                            && (subscription.User.EmailAddress.Equals(adminName, StringComparison.InvariantCultureIgnoreCase))
                            && !subscription.IsCreator);

                        // Unlike the Author branch, this needs no dashboard column: an entry is
                        // writable when the caller is its creator or it is owned by the current
                        // user name.
                        subscription.IsReadOnlyOnFrontEnd |= !(subscription.IsCreator || (subscription.User.EmailAddress.Equals(adminName, StringComparison.InvariantCultureIgnoreCase)));
                    }
                }

                // filter by current login user role
                if (dataRow != null
                        && ((dataRow.Id == Guid.Empty && dataRow.FilterByCurrentUser)
                        || dataRow.SubscriptionTable.SubscriptionDataSource.SubscriptionCommonFilterFieldList.Exists(item => item.FilterByCurrentUser)))
                {
                    // The automatic User filter is built when there is a row that is either new
                    // (Id is Guid.Empty) with FilterByCurrentUser set, or has any filter field
                    // flagged FilterByCurrentUser. For creators it is ">=" against the lower-cased
                    // current name; for others it is "In" the lower-cased request username, joined
                    // with AND.
                    var automaticFilterItem = new FilterItem()
                    {
                        JoinType = "AND",
                        QuerySourceField = new ReportFilterField()
                        {
                            SourceFieldName = "User",
                            DisplayName = "User",
                            SourceDataObjectName = DbStructureContext.DataContext.Name,
                            DataType = "String",
                            QuerySourceFieldOperators = new List<ReportFilterOperator>()
                            {
                                new ReportFilterOperator()
                                {
                                    Id = subscription.IsCreator? new Guid(GreaterThanOrEqualOperatorId) : new Guid(InListOperatorId),
                                    Name = subscription.IsCreator? ">=": "In",
                                    Label = subscription.IsCreator? "Greater than or equals": "In",
                                }
                            }
                        },
                        OperatorValue = subscription.IsCreator ? 
                            ReportFilterOperation.GreaterThanOrEqual.ToString() : ReportFilterOperation.In.ToString(),
                        FieldValue = subscription.IsCreator? new List<object>() { adminName.ToLower() }: new List<object>() { request.RequestUsername.ToLower() }
                    };

                    // Joined to the formula items only when a formula exists; without one, this
                    // filter is used only by the Author block below.
                    if (hasFilteringFormula)
                    {
                        filterItemList.Add(automaticFilterItem);
                    }

                    // Repeats the Author dashboard condition from the visibility check, limited
                    // here to callers who are not super admins and did not filter by email.
                    if (!isSuperAdmin && request.ListUserRoles.Contains(BuiltInRoles.Author.ToString()) &&
                        dataColumn != null
                                && (subscription.User.EmailAddress.Equals(adminName, StringComparison.InvariantCultureIgnoreCase))
                                && !subscription.IsCreator
                                && !subscription.IsReadOnlyOnFrontEnd
                                && !requestUsernameIsEmail)
                    {
                        // With a formula, the last two items are the final formula item and the
                        // automatic filter that was just appended; without one, the role and
                        // automatic items are used. These are lower-cased in place. The two
                        // removals then take the last two items off the end, and AddRange puts the
                        // same objects back in the same order. For example, [f1, auto] becomes
                        // [f1], then [], then [f1, auto].
                        var orginalFilters = hasFilteringFormula ? new List<FilterItem>() { filterItemList[filterItemList.Count - 2], filterItemList[filterItemList.Count - 1] } : new List<FilterItem>() { roleConditionItem, automaticFilterItem };
                        FilterTableFilterFormulaAddRoles(orginalFilters);

                        if (hasFilteringFormula)
                        {
                            filterItemList.RemoveAt(filterItemList.Count - 2);
                            filterItemList.RemoveAt(filterItemList.Count - 1);
                            filterItemList.AddRange(orginalFilters);
                        }
                        else
                        {
                            // Without a formula the list was empty, so it now holds exactly two
                            // items, which makes the Count > 1 check below pass.
                            filterItemList.Add(roleConditionItem);
                            filterItemList.Add(automaticFilterItem);
                        }
                    }                    
                }

                // automatically filter ReportDisplayType
                var automaticFilterByReportDisplayType = new FilterItem()
                {
                    QuerySourceField = new ReportFilterField()
                    {
                        SourceFieldName = "ReportDisplayType",
                        DisplayName = "Report Type",
                        SourceDataObjectName = DbStructureContext.DataContext.Name,
                        DataType = "Number",
                        QuerySourceFieldOperators = new List<ReportFilterOperator>()
                        {
                            new ReportFilterOperator()
                            {
                                // The report-type filter holds the entry's own ReportType.
                                // GetPredicateFromFilterItem renders this field as a fixed IN
                                // list, whatever its operator.
                                Id = new Guid(InListOperatorId),
                                Name = "In",
                                Label = "In",
                            }
                        }
                    },
                    OperatorValue = ReportFilterOperation.In.ToString(),
                    FieldValue = new List<object>() { subscription.ReportType }
                };
                // The default entry (Id is Guid.Empty) matches all four report types instead of a
                // single type.
                if (subscription.Id == Guid.Empty)
                    automaticFilterByReportDisplayType.FieldValue = new List<object>() { (int)TargetReportType.Dashboard, (int)TargetReportType.Chart, (int)TargetReportType.Report, (int)TargetReportType.Excel };

                // Both automatic items are lower-cased in place, including the report-type
                // SourceFieldName. GetPredicateFromFilterItem still recognises it because it
                // compares that name without regard to case. ReportType values are not strings, so
                // they are left as they are.
                var originalFilterItems = new List<FilterItem>() { roleConditionItem, automaticFilterByReportDisplayType };
                FilterTableFilterFormulaAddRoles(originalFilterItems);

                // With a formula, the role and report-type items are appended after the formula
                // items and the automatic User filter.
                if (hasFilteringFormula)
                    filterItemList.AddRange(originalFilterItems);

                // filter condition is automatic generate
                if (filterItemList.Count > 1)
                {       
                    // setup filter items
                    filterItemList.Add(roleConditionItem);
                    // A predicate is evaluated only when the list already held at least two items,
                    // which happens when a formula was given or the Author block added its pair.
                    // Otherwise isMatched stays as the role logic left it.
                    filterItemList.Add(automaticFilterByReportDisplayType);

                    var predicateStr = "";

                    foreach (var filterItem in filterItemList)
                    {
                        // Each fragment is followed by its own lower-cased or null JoinType, for
                        // example a user fragment, then "or", then the report-type fragment. The
                        // join after the last item is trimmed below.
                        predicateStr += GetPredicateFromFilterItem(filterItem, dictCommonFilterFields) + filterItem.JoinType;
                    }                    

                    // Removes as many trailing characters as the last item's JoinType has. The
                    // last item is the report-type filter, whose JoinType is null, so nothing is
                    // removed.
                    var groupPred = new Group()
                    {
                        IsWhereGroup = true,
                        Predicate = predicateStr.Remove(predicateStr.Length - (filterItemList[filterItemList.Count - 1].JoinType ?? "").Length)
                    };
                    try
                    {
                        // The predicate is evaluated against the subscription object itself, and
                        // the result is ANDed into isMatched.
                        isMatched &= ExpressionEvaluatorProxy.Evaluate(groupPred, subscription, null);
                    }
                    catch (Exception)
                    {
                        // Any evaluation error is replaced by a TelteraException with a message
                        // for the user. This drops the original exception and stops the whole
                        // listing, not just the current entry.
                        throw new TelteraException("Filter condition is not match with display value, Please choose correct display value!");
                    }
                }

                if (isMatched || isRoleMatched)
                {
                    // An entry is added when ExceptIds is null or does not contain its id.
                    if (request.ExceptIds == null || (request.ExceptIds != null && !request.ExceptIds.Contains(subscription.Id)))
                    {
                        result.Add(subscription);
                    }
                }
            }

            // RestrictedSubscriptionIds is passed through from the proxy unchanged.
            // SubscriptionList holds only accepted entries, so it can be shorter than RecordCount.
            return new SubscriptionListResultResponse()
            {
                ResultCode = (int)SubscriptionResultCode.GetSubscriptionListOK,
                RestrictedSubscriptionIds = subscriptionResult.RestrictedSubscriptionIds,
                SubscriptionList = result
            };
        }

        /// <summary>
        /// Only super admins get a SubscriptionList: their entries that have attachments and are
        /// either owned by requestUsername (compared without regard to case) or created by them.
        /// Everyone else gets a null list. GetCurrentUser is called without a guard here, so its
        /// exceptions propagate.
        /// </summary>
        public SubscriptionListResultResponse GetListSubscriptionAndDataList(string requestUsername)
        {
            var rlt = new SubscriptionListResultResponse();

            User user = GetCurrentUser();
            bool isSuperAdmin = user.IsSuperAdmin;

            var filterFieldList = SubscriptionBusinessProxy.GetCommonFilterFields();
            var subscriptionResult = isSuperAdmin ? Utils.AsyncHelper.RunSync(() => SubscriptionBusinessProxy.GetSubscriptionList(user.EmailAddress)) : null;
            var subscriptionList = subscriptionResult != null? subscriptionResult.SubscriptionList.ToList(): null;
            rlt.ResultCode = (int)SubscriptionResultCode.GetSubscriptionAndReviewDataListOK;
            if (subscriptionList != null)
            {
                rlt.SubscriptionList = subscriptionList.Where(item => item.Attachments.Count > 0 && (item.User.EmailAddress.Equals(requestUsername, StringComparison.InvariantCultureIgnoreCase) || item.IsCreator)).ToList();
            }
            // Uses the same mapping as GetCommonFilterFields, except that SourceFieldDisplayName
            // is not set.
            rlt.CommonFilterFields = filterFieldList.Select(g => new ReportFilterField
            {
                DataType = g.TelteraDataType,
                SourceFieldName = g.Name,
                SourceDataObjectName = g.QuerySourceName,
                QuerySourceFieldId = g.Id,
                QuerySourceId = Guid.Parse(g.QuerySourceId.ToString()),
                SourceFieldVisible = Convert.ToBoolean(g.Visible),
                SourceFieldFilterable = Convert.ToBoolean(g.Filterable),
                SortType = NAME_SEPARATOR,
                IsParameter = g.Type == ParameterTypeName,
                ReportId = g.ReportId == null ? null : (Guid?)Guid.Parse(g.ReportId.ToString()),
                IsCalculated = Convert.ToBoolean(g.IsCalculated)
            }
            ).ToList();

            return rlt;
        }

        /// <summary>
        /// Returns null without any update when the id is unknown. Otherwise CC becomes userName
        /// and ",userName" is appended to BCC, so "a@x" becomes "a@x,u@x" and a null BCC becomes
        /// ",u@x". The start resets to the current UTC time, NumberOfSteps drops by one, and the
        /// changes are persisted before the entry is returned.
        /// </summary>
        public Subscription GetNextAvaibleSubscriptionByUserId(Guid subscriptionId, string userName)
        {
            var subscription = Utils.AsyncHelper.RunSync(() => SubscriptionBusinessProxy.GetSubscriptionById(subscriptionId));
            if (subscription == null)
                return null;

            subscription.CcEmail = userName;
            subscription.BccEmail = subscription.BccEmail + "," + userName;

            subscription.StartDateTimeUtc = DateTime.UtcNow;
            if (subscription.HasExpirationDate)
            {
                // Caps the end at start plus Duration. With a 10:00 start and a Duration of 2h, an
                // end of 15:00 becomes 12:00, an end of 11:00 stays, and a null end stays null.
                // Without an expiration date, the end is cleared.
                var expireDateTimeUtc = subscription.StartDateTimeUtc.Value.Add(subscription.Duration);
                if (subscription.EndDateTimeUtc != null && subscription.EndDateTimeUtc > expireDateTimeUtc)
                {
                    subscription.EndDateTimeUtc = expireDateTimeUtc;
                }
            }
            else
            {
                subscription.EndDateTimeUtc = null;
            }
            subscription.NumberOfSteps -= 1;
            Utils.AsyncHelper.RunSync(() => SubscriptionBusinessProxy.UpdateSubscription(subscription));
            return subscription;
        }
        #endregion Public Methods


        #region Private Methods
        /// <summary>
        /// Anchored with ^ and $, so the whole value must match. The pattern is regex-escaped first
        /// and each "_" then matches any single character; for example, "a_c" matches "abc" but not
        /// "abcd".
        /// </summary>
        private static bool ThenMatches(string patternValue, string value)
        {
            return Regex.IsMatch(value, string.Format("^{0}$", Regex.Escape(patternValue).Replace("_", ".").Replace(@"\%", ".*?")));
        }

        /// <summary>
        /// Convert conditions to predicate
        /// </summary>
        private static string GetPredicateFromFilterItem(FilterItem filterItem, Dictionary<Guid, SubscriptionCommonFilterField> commonFilterFields)
        {
            // Builds a predicate fragment of the form %field…% that the evaluator in
            // GetSubscriptionList understands. Unusable conditions come back as the literal
            // "FALSE".
            string returnValue;
            // Report-type items skip the operator logic, and their values are joined into a quoted
            // list. For example, values 1 and 3 give %ReportDisplayType% IN @["1", "3"].
            if (filterItem.QuerySourceField.SourceFieldName.Equals("ReportDisplayType", StringComparison.InvariantCultureIgnoreCase))
            {
                returnValue = @"%ReportDisplayType% IN @[""" + String.Join("\", \"", filterItem.FieldValue) + "\"]";
                return returnValue;
            }
            returnValue = "%" + filterItem.QuerySourceField.SourceFieldName;
            object obj = filterItem.FieldValue;
            int dataType;
            // DataType is read as an integer code. A non-numeric DataType such as "String" leaves
            // dataType at 0.
            int.TryParse(filterItem.QuerySourceField.DataType, out dataType);
            bool isBetween = filterItem.OperatorValue == ReportFilterOperation.Between.ToString();
            // A calculated field gives "FALSE" unless ParameterAffectsCalcFields is set or its
            // type is Level.
            if (!filterItem.QuerySourceField.IsCalculated || (filterItem.QuerySourceField.IsCalculated && (filterItem.QuerySourceField.ParameterAffectsCalcFields || dataType == (int)ParameterType.Level)))
            {
                if (isBetween)
                {
                    // For Between, one value becomes GreaterThanOrEqual for string, date and blob
                    // types and GreaterThan for other types. Two values are kept as they are, and
                    // zero or more than two values give "FALSE". FieldValue must be a List<object>
                    // here, or the cast throws.
                    var fieldValuesCount = obj == null ? 0 : ((List<object>)obj).Count;
                    switch (fieldValuesCount)
                    {
                        case 1:
                            if (dataType == (int)ParameterType.String || dataType == (int)ParameterType.Date ||
                            dataType == (int)ParameterType.Blob)
                                filterItem.OperatorValue = ReportFilterOperation.GreaterThanOrEqual.ToString();
                            else
                                filterItem.OperatorValue = ReportFilterOperation.GreaterThan.ToString();
                            break;
                        case 2:
                            break;
                        default:
                            return "FALSE";
                    }

                }
            }
            else
            {
                return "FALSE";
            }

            // isBetween was computed before the one-value rewrite, so such items still take the
            // between path. That path treats SourceFieldName as a GUID key into
            // commonFilterFields, so it must parse as a Guid. Other operators are rendered by
            // FormCalculateScalarFunction from the operator, the values and the data type code.
            returnValue += isBetween ? GetBetweenSQLCondition(commonFilterFields, Guid.Parse(filterItem.QuerySourceField.SourceFieldName), (List<object>)obj) :
                ReportFilterScalarFunctions.FormCalculateScalarFunction(filterItem.OperatorValue, filterItem.FieldValue, dataType);
            // The closing "%" is left off only when DataType equals the Level name and the
            // operator is In.
            returnValue += filterItem.QuerySourceField.DataType == ParameterType.Level.ToString() &&
                filterItem.OperatorValue == ReportFilterOperation.In.ToString() ? "" : "%";
            return returnValue;
        }

        /// <summary>
        /// Builds a quoted array literal and escapes embedded double quotes. For example, a and b"c
        /// give ["a","b\"c"], and an empty list gives [""].
        /// </summary>
        private static string GetListOfString(List<string> lst)
        {
            return string.Format("[\"{0}\"]", string.Join("\",\"", lst.Select(c => c.Replace("\"", "\\\""))));
        }

        /// <summary>
        /// Changes items in place, so every list holding the same FilterItem sees the change.
        /// roleConditionItem can therefore be lower-cased more than once, which leaves it
        /// unchanged. A null list does nothing.
        /// </summary>
        private static void FilterTableFilterFormulaAddRoles(List<FilterItem> filterItems)
        {
            if (filterItems != null)
            {
                foreach (var filterItem in filterItems)
                {
                    if (filterItem.QuerySourceField != null && filterItem.QuerySourceField.SourceFieldName != null)
                    {
                        filterItem.QuerySourceField.SourceFieldName = filterItem.QuerySourceField.SourceFieldName.ToLower();
                    }
                    if (filterItem.JoinType != null)
                    {
                        filterItem.JoinType = filterItem.JoinType.ToLower();
                    }
                    if (filterItem.FieldValue is IEnumerable<object>)
                    {
                        // Replaces the values with a new list in which strings are lower-cased and
                        // other values are kept. A plain string FieldValue is not an
                        // IEnumerable<object>, so it is left unchanged.
                        filterItem.FieldValue = ((IEnumerable<object>)filterItem.FieldValue).Select(r => r is string ? ((string)r).ToLower() : r).ToList();
                    }
                }
            }
        }
        
        #endregion Private Methods

    }
}
