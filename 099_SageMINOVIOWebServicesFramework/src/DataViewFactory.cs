/*
 * Discovers data views at startup and hands out new instances by name. A single instance is built
 * when the class is first used. Its constructor reads DataViews.xml embedded in the Resources
 * assembly, loads each listed module assembly from the bin folder, creates that module's initiator
 * and registers it under every view name the initiator reports. GetView then delegates to the
 * registered initiator, so one initiator object serves all its views for the life of the process.
 * The map is never changed after construction.
 */
namespace Sage.MINOVIO.WebServices.Framework
{
    using System;
    using System.Reflection;
    using System.Xml;
    using System.Collections.Generic;
    using Sage.MINOVIO.WebServices.Resources;

    public class DataViewFactory
    {
        private const string _configFileName = "DataViews.xml";
        /// <summary>
        /// Built by the static initializer. An exception from LoadAvailableViews surfaces as
        /// TypeInitializationException on first access, and the class stays unusable for the rest
        /// of the AppDomain's life.
        /// </summary>
        private static DataViewFactory _factory = new DataViewFactory();

        Dictionary<string, IInitiateDataView> _availableViews = new Dictionary<string, IInitiateDataView>();


        #region Constructors
        private DataViewFactory()
        {
            LoadAvailableViews();
        }
        #endregion


        #region Public Methods
        public static DataViewFactory Factory
        {
            get { return _factory; }
        }


        public IDataView GetView(string name)
        {
            try
            {
                Logger.Debug("Entering DataViewFactory::GetView");

                if (string.IsNullOrEmpty(name))
                {
                    throw new ArgumentNullException("name");
                }
                // Unknown names are logged and throw ArgumentOutOfRangeException, while null or
                // empty names have already thrown ArgumentNullException.
                if (!_availableViews.ContainsKey(name))
                {
                    Logger.Error(string.Format(Strings.UnknownView, name));
                    throw new ArgumentOutOfRangeException("name");
                }

                IInitiateDataView initiator = _availableViews[name];

                if (initiator == null)
                {
                    Logger.Error(string.Format(Strings.NoInitiatorForView, name));
                    throw new ArgumentOutOfRangeException("name");
                }

                return initiator.CreateDataView(name);
            }
            finally
            {
                Logger.Debug("Leaving DataViewFactory::GetView");
            }
        }

        public List<string> GetAllViewNames()
        {
            try
            {
                Logger.Debug("Entering DataViewFactory::GetAllViewNames");

                List<string> viewNames = new List<string>();
                // Returns a fresh copy, so callers may change it without affecting the factory;
                // the order of names is not guaranteed.
                viewNames.AddRange(_availableViews.Keys);

                return viewNames;
            }
            finally
            {
                Logger.Debug("Leaving DataViewFactory::GetAllViewNames");
            }
        }
        #endregion


        #region Private Methods
        private void LoadAvailableViews()
        {
            try
            {
                Logger.Debug("Entering DataViewFactory::LoadAvailableViews");

                XmlDocument dataViewsConfigDocument = new XmlDocument();
                dataViewsConfigDocument.LoadXml(FileHelper.ReadFromResource("Sage.MINOVIO.WebServices.Resources",
                                                      "Sage.MINOVIO.WebServices.Framework.DataViews.xml"));

                foreach (XmlNode childNode in dataViewsConfigDocument.DocumentElement.ChildNodes)
                {
                    // Only Module elements carrying both Name and Initiator are used; anything
                    // else is skipped without a log entry.
                    if (childNode.Name == "Module")
                    {
                        XmlAttribute moduleNameAttr = childNode.Attributes["Name"];
                        XmlAttribute initiatorAttr = childNode.Attributes["Initiator"];

                        if (moduleNameAttr != null && initiatorAttr != null)
                        {
                            // For Name="Orders" this is the application base directory followed by
                            // bin\Orders.dll; Assembly.LoadFile needs an absolute path.
                            string assemblyName =
                                AppDomain.CurrentDomain.BaseDirectory + "bin\\" + moduleNameAttr.Value + ".dll";

                            string typeName = initiatorAttr.Value;
                            IInitiateDataView wrap =
                                (IInitiateDataView)Assembly.LoadFile(assemblyName).CreateInstance(typeName);

                            foreach (string viewName in wrap.GetDataViewList())
                            {
                                // A view name reported twice, within or across modules, makes
                                // Dictionary.Add throw, which aborts the whole load.
                                _availableViews.Add(viewName, wrap);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Failures are logged and rethrown, so one bad module prevents the factory from
                // being created at all.
                Logger.Error(ex.Message);
                throw ex;
            }
            finally
            {
                Logger.Debug("Leaving DataViewFactory::LoadAvailableViews");
            }
        }
        #endregion
    }
}
