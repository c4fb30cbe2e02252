/*
 * Configures the Nancy web host. At application start it runs a fixed sequence of steps that
 * resolve services from the TinyIoC container: cache, ad hoc config, report part contents,
 * hash-code metadata, themes and supported adaptors. It then provisions background jobs through
 * IJobManager, some on Quartz schedulers whose jobs are built by TinyIoCJobFactory. For each
 * request it adds an error handler that turns exceptions into JSON responses, and an after-request
 * hook that sets HSTS on HTTPS. LogError is shared by both paths and never throws, and reflection
 * over HashCodeEntity-marked types builds the tree that HashCodeUtil reads.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Quartz.Impl;
using Nancy;
using Nancy.Bootstrapper;
using Nancy.Conventions;
using Nancy.Extensions;
using Nancy.ModelBinding;
using Nancy.TinyIoc;
using Nancy.Json;
using Newtonsoft.Json;
using MelsaLor.API.Helper;
using MelsaLor.Core;
using MelsaLor.Core.Factories;
using MelsaLor.Framework;
using MelsaLor.Framework.Components.ExpressionEvaluations;
using MelsaLor.Framework.CustomConfiguration;
using MelsaLor.Framework.CustomAttributes;
using MelsaLor.Framework.Exceptions;
using MelsaLor.Framework.Models;
using MelsaLor.Framework.Models.Common;
using MelsaLor.Framework.Utility;
using MelsaLor.Logging;
using MelsaLor.Logic.CustomConfiguration;
using MelsaLor.Logic.Job;
using MelsaLor.Resource;
using MelsaLor.Logic.Setting;
using Dapper;
using MelsaLor.SystemRepository.RDBMS.TypeHandlers;
using MelsaLor.Logic.Contracts;
using MelsaLor.CacheProvider;
using MelsaLor.Utility;
using MelsaLor.Framework.Enums;
using TelteraPermission = MelsaLor.Framework.Models.Permissions.Permission;

namespace MelsaLor.API.Bootstrappers
{

    public class TelteraBootstraper : DefaultNancyBootstrapper
    {
        public TelteraBootstraper()
        {
        }

        /// <summary>
        /// Read once, when the type is initialized, from an app setting. It prefixes the static
        /// content route below, so changing the setting takes effect only after a restart.
        /// </summary>
        protected static string APIPrefix = WebConfigUtil.GetAppSettingEntry("izendaapiprefix");

        protected override void RequestStartup(TinyIoCContainer container, IPipelines pipelines, NancyContext context)
        {
            // Error handler added per request. Teltera exceptions become 400/401 JSON, external
            // API errors are passed through as 400, and everything else becomes a generic 500 that
            // hides the exception text.
            pipelines.OnError.AddItemToEndOfPipeline((ctx, ex) =>
            {
                if (ex is TelteraException telteraException)
                {
                    // The fixed fallback text is used only for the log line. The response below
                    // still sends the exception's own Message, even when it is empty.
                    var message = string.IsNullOrEmpty(telteraException.Message) ? $"Teltera exception: " : telteraException.Message;
                    // An OperationResultException is unwrapped: its original exception is logged
                    // and converted by WrapExceptionIntoOperationResult. The client gets the
                    // OperationResult shape instead of Message/Detail, and no status code is set
                    // here.
                    if (telteraException is OperationResultException oprException)
                    {
                        var originEx = oprException.OriginalExeption;
                        LogError(container, message, originEx);
                        return JsonUtcResult.CreateResponse(WrapExceptionIntoOperationResult(originEx));
                    }

                    LogError(container, message, ex);
                    var obj = new { Message = telteraException.Message, telteraException.Detail };
                    var response = JsonUtcResult.CreateResponse(obj);
                    // UnAuthorizeException maps to 401. Every other TelteraException maps to 400,
                    // with its message and detail passed through to the caller.
                    response.StatusCode = telteraException is UnAuthorizeException ? HttpStatusCode.Unauthorized : HttpStatusCode.BadRequest;
                    return response;

                }

                // External API errors are returned with 400 as the error object they carry,
                // without logging.
                if (ex is ExternalAPIException)
                {
                    var exAPI = (ex as ExternalAPIException).ExternalAPIError;
                    return JsonUtcResult.CreateResponse(exAPI, HttpStatusCode.BadRequest);
                }

                // Binding failures give a bare 400 with no body and no log entry.
                if (ex is ModelBindingException)
                {
                    return HttpStatusCode.BadRequest;
                }

                // For JSON serialization failures the URL and raw body are logged first. The body
                // stream is rewound to the start because it may already have been read, and any
                // failure while reading it is ignored. Control then falls through to the generic
                // 500 below.
                if (ex is JsonSerializationException)
                {
                    var url = context.Request.Url;
                    LogError(container, $"---------------------Request URL: {url}", null);
                    if (context.Request.Body != null)
                    {
                        try
                        {
                            context.Request.Body.Position = 0;
                            var body = context.Request.Body.AsString();
                            LogError(container, $"---------------------Request body: {body}", null);
                        }
                        catch { }
                    }
                }
                // Generic path: the full exception goes to the log, while the client only sees the
                // fixed server error message.
                LogError(container, Messages.ServerError, ex);
                var res = JsonUtcResult.CreateResponse(new { Message = Messages.ServerError });
                res.StatusCode = HttpStatusCode.InternalServerError;
                return res;
            });

            // HSTS is sent only on HTTPS requests. A max-age of 86400 seconds tells browsers to
            // keep using HTTPS for one day, subdomains included.
            pipelines.AfterRequest.AddItemToEndOfPipeline((ctx) =>
            {
                if (context.Request.Url.IsSecure)
                {
                    ctx.Response.Headers["Strict-Transport-Security"] = "max-age=86400; includeSubDomains";
                }
            });

            base.RequestStartup(container, pipelines, context);
        }

        protected override void ApplicationStartup(TinyIoCContainer container, IPipelines pipelines)
        {
            // Base startup runs first, then the steps below in this order. Only the Provision*
            // calls catch and log their own exceptions, so a failing job setup does not stop
            // startup, while a failure in any earlier step does.
            base.ApplicationStartup(container, pipelines);

            RegisterDapperJsonHandler();

            InitApplicationCache(container);

            RegisterAdHocConfig(container);

            RegisterReportPartContents(container);

            GetMetadataForComputeHashCode(container);

            InitThemeManagement(container);

            SetSupportAdaptors(container);

            ProvisionSubscriptionScheduler(container);

            ProvisionPingScheduler(container);

            ProvisionRequestTokenScheduler(container);

            ProvisionCleanSystemDataScheduler(container);

            ProvisionRemoveObsoletePermissionDataScheduler(container);

            ProvisionRemoveArchivedVersionOfReport(container);
            // this instruction to enable very big request from FE
            JsonSettings.MaxJsonLength = Int32.MaxValue;
        }

        private static void RegisterDapperJsonHandler()
        {
            // Lets Dapper map the aliased Permission type through JsonObjectTypeHandler wherever
            // it appears as a column value or parameter.
            SqlMapper.AddTypeHandler(typeof(TelteraPermission), new JsonObjectTypeHandler());
        }

        protected override void ConfigureConventions(NancyConventions conventions)
        {
            base.ConfigureConventions(conventions);

            // Maps URLs under the configured prefix plus /content to the content folder. For
            // example, prefix api serves api/content/site.css from content/site.css.
            conventions.StaticContentsConventions.Add(
                StaticContentConventionBuilder.AddDirectory(
                    $"{APIPrefix}/content",
                    $"content")
                );
        }

        private void RegisterAdHocConfig(TinyIoCContainer container)
        {
            var extensibilityFactory = container.Resolve<IExtensibilityFactory>();
            // AdHocConfig.Init receives the factory's ad hoc extension, and the resulting
            // singleton is then registered, so IAdHocConfig resolves to that same instance.
            AdHocConfig.Init(extensibilityFactory.AdhocExtension);

            container.Register<IAdHocConfig>(AdHocConfig.Instance);
        }

        private void RegisterReportPartContents(TinyIoCContainer container)
        {
            var extensibilityFactory = container.Resolve<IExtensibilityFactory>();

            // Hands the factory's report part type registries to ReportPartContentFactory before
            // any report part content is built.
            ReportPartContentFactory.Init(extensibilityFactory.ReportPartTypesRegistries);
        }

        private void InitApplicationCache(TinyIoCContainer container)
        {
            var extensibilityFactory = container.Resolve<IExtensibilityFactory>();
            // AppCache is initialized with the factory's default cache provider and default log
            // manager.
            AppCache.Init(extensibilityFactory.GetDefaultCacheProvider(), extensibilityFactory.GetDefaultLogManager());
        }


        /// <summary>
        /// Build internal structure dictionary contains tree 's metadata of business entity.
        /// And this dictionary is used to compute hashcode of the entity's today & tomorrow obj.
        /// We need this hashcode, to decide that the object's property values are changed or not and will include this obj inside request or not
        /// </summary>
        /// <param name="container"></param>
        private void GetMetadataForComputeHashCode(TinyIoCContainer container)
        {
            var extenFactory = container.Resolve<IExtensibilityFactory>();
            var frameworkAssembly = Assembly.Load("MelsaLor.Framework");
            var cacheProvider = extenFactory.GetDefaultCacheProvider();

            var dict = new Dictionary<Type, HierarchyAnnotation>();

            // Only types in the framework assembly marked directly with HashCodeEntity become
            // roots, since inherited attributes are not counted. Each root gets its own tree,
            // keyed by its type.
            var entities = frameworkAssembly.GetTypes().Where(x => x.GetCustomAttributes(typeof(HashCodeEntity), false).Count() > 0);
            foreach (var entity in entities)
            {
                var annotaion = new HierarchyAnnotation();
                annotaion.CurrentType = entity;
                dict.Add(annotaion.CurrentType, annotaion);

                GetMetadataRecursion(annotaion, typeof(HashCodeEntity), typeof(HashCodeMember));
            }

            // The finished map replaces HashCodeUtil.MetadataHashcodes as a whole, after every
            // root has been built.
            HashCodeUtil.MetadataHashcodes = dict;
        }

        private void SetSupportAdaptors(TinyIoCContainer container)
        {
            var extenFactory = container.Resolve<IExtensibilityFactory>();
            var frameworkAssembly = Assembly.Load("MelsaLor.Framework");

            var supportedAdaptors = extenFactory.GetSupportedAdaptors();

            // The attribute type is looked up by full name among the framework assembly's exported
            // types. If it is not found, or no adaptors are supported, ServerTypes is left
            // untouched.
            var serverTypeValidateAttribute = frameworkAssembly.GetExportedTypes()
                .Where(x => x.FullName == typeof(ServerTypeValidateAttribute).FullName).FirstOrDefault();
            if (serverTypeValidateAttribute != null && supportedAdaptors.Any())
            {
                var pro = serverTypeValidateAttribute.GetProperty("ServerTypes");
                // ServerTypes is set to the supported adaptors' ShortDbTypeName values, in the
                // order the factory returns them.
                pro.SetValue(serverTypeValidateAttribute, supportedAdaptors.Select(s => s.ShortDbTypeName).ToList(), null);
            }
        }

        /// <summary>
        /// Fills one node of the hash-code tree. Each property marked with the entity attribute
        /// becomes a child node and is recursed into depth first. Each property marked with the
        /// member attribute becomes a PropertyInfoWrapper on this node. Recursion stops at types
        /// that have no entity-marked properties.
        /// </summary>
        private void GetMetadataRecursion(HierarchyAnnotation node, Type entity, Type property)
        {
            var properties = node.CurrentType.GetProperties().Where(x => x.GetCustomAttributes(entity, false).Count() > 0);

            if (properties.Count() > 0)
            {
                var childAnnotations = new List<HierarchyAnnotation>();
                for (int i = 0; i < properties.Count(); i++)
                {
                    var child = new HierarchyAnnotation();

                    childAnnotations.Add(child);

                    child.Parent = node;

                    // A property counts as a collection when its type implements IEnumerable. The
                    // child then describes the element type, taken as the first generic argument:
                    // for example, List<Item> gives Item.
                    child.IsCollection = properties.ElementAt(i).PropertyType.GetInterface("IEnumerable") != null;

                    child.PropertyInfo = properties.ElementAt(i);

                    if (child.IsCollection)
                    {
                        child.CurrentType = properties.ElementAt(i).PropertyType.GetGenericArguments()[0];
                    }
                    else
                    {
                        child.CurrentType = properties.ElementAt(i).PropertyType;
                    }

                    GetMetadataRecursion(child, entity, property);
                }

                // Childs stays unset on nodes with no entity-marked properties, and PropertyInfos
                // likewise stays unset when no member is marked.
                node.Childs = childAnnotations;
            }

            var propertyInfos = node.CurrentType.GetProperties().Where(x => x.GetCustomAttributes(property, false).Count() > 0).ToList();

            if (propertyInfos.Count() > 0)
            {
                node.PropertyInfos = new List<PropertyInfoWrapper>();

                propertyInfos.ForEach(x => {

                    // Only the first member attribute on the property is read, and its
                    // IsDynamicType and IgnoreProperty flags are copied into the wrapper.
                    var hcm = x.GetCustomAttributes(property, false)[0] as HashCodeMember;

                    node.PropertyInfos.Add(new PropertyInfoWrapper
                    {
                        PropertyInfo = x,
                        IsDynamic = hcm.IsDynamicType,
                        IgnoreProperty = hcm.IgnoreProperty
                    });
                });
            }
        }

        private void RegisterCustomDataFormat()
        {
            // Installs a loader on AdHocConfig.Instance that returns three fixed formats each time
            // it is called: two numeric and one date.
            AdHocConfig.Instance.InnerLoadCustomDataFormat = () =>
            {
                return new List<DataFormat>
                {
                    new DataFormat{
                        Name = "0,0.000",
                        DataType = "Numeric",
                        Category = "Custom Format",
                        FormatFunc = x => ((int)x).ToString("0,0.000")
                     },
                    new DataFormat{
                        Name = "MM-dd-yy",
                        DataType = "DateTime",
                        Category = "Custom Format",
                        FormatFunc = x => ((DateTime)x).ToString("MM - dd - yy")
                     },
                    new DataFormat{
                        Name = "C2",
                        DataType = "Numeric",
                        Category = "Custom Format",
                        FormatFunc = x => ((decimal)x).ToString("C2")
                     },
                };
            };
        }

        private void RegisterCustomIntimePeriod()
        {
            // Periods built from plain DateTime.Now values take their time when the loader runs,
            // while the overloads that take lambdas receive delegates instead.
            AdHocConfig.Instance.InnerLoadCustomTimePeriod = () =>
            {
                return new List<CustomTimePeriod>
                {
                    new CustomTimePeriod("DateTime Now -> Next Date", DateTime.Now, DateTime.Now.AddDays(1), DateTimeOperator.BetweenDateTime),
                    new CustomTimePeriod("Previous Date -> DateTime Now", ()=> DateTime.Now.AddDays(-1) , ()=> DateTime.Now, DateTimeOperator.BetweenDateTime),
                    new CustomTimePeriod("Less Than 2 Days Old", 2, DateTimeOperator.LessThanDaysOld),
                    new CustomTimePeriod("Greater Than 2 Days Old", ()=> 2, DateTimeOperator.GreaterThanDaysOld),
                    new CustomTimePeriod(">= Date Time Now + 2 Days", DateTime.Now.AddDays(2), DateTimeOperator.GreaterThanOrEqualsCalender),
                    new CustomTimePeriod("<= Date Time Now - 2 Days",()=> DateTime.Now.AddDays(-2), DateTimeOperator.LessThanOrEqualsCalendar),
                };
            };
        }

        protected override void ConfigureApplicationContainer(TinyIoCContainer container)
        {
            base.ConfigureApplicationContainer(container);
            // After base setup, Container.AutoResolve runs on the container. The system repository
            // from the extensibility factory is then registered as an instance under
            // GetSystemRepository's return type.
            Container.AutoResolve(container);
            container.Register(container.Resolve<IExtensibilityFactory>().GetSystemRepository());
        }

        private void LogError(TinyIoCContainer container, string message, Exception ex)
        {
            try
            {
                // Prefers the first registered log manager that is not a NullLogManager and
                // otherwise falls back to the first one. Any failure, including having no manager
                // registered, is swallowed, so the error handler itself never throws.
                var logManagers = container.ResolveAll<ILogManager>();
                var nullLogManagerType = typeof(NullLogManager);
                var logManager = logManagers.FirstOrDefault(x => x.GetType() != nullLogManagerType) ?? logManagers.FirstOrDefault();
                var logger = logManager.GetLogger<TelteraBootstraper>();
                logger.Error(message, ex);
            }
            catch { }
        }

        private bool ProvisionSubscriptionScheduler(TinyIoCContainer container)
        {
            try
            {
                // Gets a Quartz scheduler synchronously and sets TinyIoCJobFactory on it, so fired
                // jobs are resolved from this container. The scheduler is then handed to
                // IJobManager.
                var factory = new StdSchedulerFactory();
                var scheduler = factory.GetScheduler().GetAwaiter().GetResult();
                scheduler.JobFactory = new TinyIoCJobFactory(container);
                var jobManager = container.Resolve<IJobManager>();
                jobManager.ProvisionSubscriptionScheduler(scheduler);
            }
            catch (Exception ex)
            {
                LogError(container, "Error provision subscription job.", ex);
            }
            return true;
        }

        private bool ProvisionPingScheduler(TinyIoCContainer container)
        {
            try
            {
                var factory = new StdSchedulerFactory();
                var scheduler = factory.GetScheduler().GetAwaiter().GetResult();
                scheduler.JobFactory = new TinyIoCJobFactory(container);

                var jobManager = container.Resolve<IJobManager>();
                jobManager.ProvisionPingScheduler(scheduler);
            }
            catch (Exception ex)
            {
                LogError(container, "Error provision ping job.", ex);
            }
            return true;
        }

        private bool ProvisionRequestTokenScheduler(TinyIoCContainer container)
        {
            try
            {
                // Unlike the subscription, ping and report version jobs, no scheduler is passed
                // here; IJobManager sets this job up by itself.
                var jobManager = container.Resolve<IJobManager>();
                jobManager.ProvisionRequestTokenScheduler();
            }
            catch (Exception ex)
            {
                LogError(container, "Error provision request token job.", ex);
            }
            return true;
        }

        private bool ProvisionCleanSystemDataScheduler(TinyIoCContainer container)
        {
            try
            {
                var jobManager = container.Resolve<IJobManager>();
                jobManager.ProvisionCleanSystemDataScheduler();
            }
            catch (Exception ex)
            {
                LogError(container, "Error provision clean system data job.", ex);
            }
            return true;
        }

        private bool ProvisionRemoveObsoletePermissionDataScheduler(TinyIoCContainer container)
        {
            try
            {
                var jobManager = container.Resolve<IJobManager>();
                jobManager.ProvisionRemoveObsoletePermissionDataScheduler();
            }
            catch (Exception ex)
            {
                LogError(container, "Error provision remove obsolete permission data job.", ex);
            }
            return true;
        }

        private bool ProvisionRemoveArchivedVersionOfReport(TinyIoCContainer container)
        {
            try
            {
                var factory = new StdSchedulerFactory();
                var scheduler = factory.GetScheduler().GetAwaiter().GetResult();
                scheduler.JobFactory = new TinyIoCJobFactory(container);
                var jobManager = container.Resolve<IJobManager>();
                jobManager.ProvisionRemoveReportVersionScheduler(scheduler);
            }
            catch (Exception ex)
            {
                LogError(container, "Error provision subscription job.", ex);
            }
            return true;
        }

        /// <summary>
        /// The OperationResult is using to be customize for front end
        /// </summary>
        /// <param name="ex"></param>
        /// <returns></returns>
        private OperationResult WrapExceptionIntoOperationResult(Exception ex)
        {
            // Checks run top to bottom and the first match decides. A TelteraModelException keeps
            // its own ModelError list, and every other case yields one ModelError with an empty
            // key. For example, an AggregateException wrapping a TelteraException with message X
            // gives Messages [X] and Detail null, because Detail is read only from the outer
            // exception.
            var detailMessages = new List<string>();
            var result = new OperationResult { Success = false };

            if (ex is TelteraModelException)
            {
                return new OperationResult
                {
                    Success = false,
                    Messages = (ex as TelteraModelException).Messages
                };
            }
            else if (ex is ExpressionInvalidException)
            {
                // The exception's detail object is cast to a list of strings and used as the
                // messages.
                detailMessages = (List<string>)(ex as ExpressionInvalidException).Detail;
            }
            else if (ex is TelteraException)
            {
                detailMessages.Add(ex.Message);
            }
            else if (ex is AggregateException && ex.InnerException != null && ex.InnerException is TelteraException)
            {
                detailMessages.Add(ex.InnerException.Message);
            }
            else
            {
                // Exceptions of any other kind expose only the generic server error text.
                detailMessages.Add(Messages.ServerError);
            }

            return new OperationResult
            {
                Success = false,
                Messages = new List<ModelError> {
                               new ModelError {
                                   Key = string.Empty,
                                   Detail = (ex as TelteraException)?.Detail,
                                   Messages = detailMessages
                               }
                           }
            };
        }

        private void InitThemeManagement(TinyIoCContainer container)
        {
            // ThemeManagement is given both the extensibility factory and the advanced setting
            // logic resolved from the container.
            var extensibilityFactory = container.Resolve<IExtensibilityFactory>();
            var advancedSettingLogic = container.Resolve<IAdvancedSettingLogic>();
            ThemeManagement.Init(extensibilityFactory, advancedSettingLogic);
        }
    }
}
