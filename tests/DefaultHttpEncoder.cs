using System;
using System.Reflection;
using System.Web.Util;
using Xunit.Sdk;

[assembly: Backend.Tests.DefaultHttpEncoder]

namespace Backend.Tests
{
    /// <summary>
    /// Gives HttpUtility its default encoder before each test. Under Mono, HttpUtility's first call outside a web
    /// application asks the web configuration for an encoder, and that puts the web configuration in place of the
    /// tests' App.config: ConfigurationManager.AppSettings then misses the settings the report services and schema
    /// loaders read (RemotePrintEndpoint, Postgres_ExcludeSchema).
    /// </summary>
    [AttributeUsage(AttributeTargets.Assembly)]
    sealed class DefaultHttpEncoderAttribute : BeforeAfterTestAttribute
    {
        public override void Before(MethodInfo methodUnderTest)
        {
            HttpEncoder.Current = new HttpEncoder();
        }
    }
}
