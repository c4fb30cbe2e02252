namespace Sage.Business.STO.ServerMigrator.Properties
{
	/// <summary>
	/// A strongly-typed resource class, for looking up localized strings.
	/// </summary>
	internal class Resources
	{
		private static global::System.Resources.ResourceManager resourceMan;

		internal static global::System.Globalization.CultureInfo Culture { get; set; }

		internal static global::System.Resources.ResourceManager ResourceManager
		{
			get
			{
				if (resourceMan == null)
				{
					resourceMan = new global::System.Resources.ResourceManager("Sage.Business.STO.ServerMigrator.Properties.Resources", typeof(Resources).Assembly);
				}

				return resourceMan;
			}
		}

		internal static string DOCXFilenameExtensionFilter
		{
			get { return ResourceManager.GetString("DOCXFilenameExtensionFilter", Culture); }
		}

		internal static string RemoteServerSettingName
		{
			get { return ResourceManager.GetString("RemoteServerSettingName", Culture); }
		}

		internal static string SharedDirectorySettingName
		{
			get { return ResourceManager.GetString("SharedDirectorySettingName", Culture); }
		}

		internal static string WordIntegrationAddInDLLFilename
		{
			get { return ResourceManager.GetString("WordIntegrationAddInDLLFilename", Culture); }
		}

		internal static string WordIntegrationDeploymentManifestFilename
		{
			get { return ResourceManager.GetString("WordIntegrationDeploymentManifestFilename", Culture); }
		}

		internal static string WordIntegrationUpdateDocumentsEXEFilename
		{
			get { return ResourceManager.GetString("WordIntegrationUpdateDocumentsEXEFilename", Culture); }
		}

		internal static string WordIntegrationUserTemplateSubdirectory
		{
			get { return ResourceManager.GetString("WordIntegrationUserTemplateSubdirectory", Culture); }
		}
	}
}
