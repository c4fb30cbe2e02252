/*
 * Provides a designer-hostable component that implements the AOF connection-info interface and
 * reports fixed connection and database-type strings. Both constructors call InitializeComponent
 * to create an internal container. Dispose releases that container when disposing is true, then
 * defers to the base Component.
 */
using System;
using System.Data;
using System.ComponentModel;

namespace Sage.Data.CSV
{
    public class CSVConnectionInfo : Component, Sage.Data.AOF.IConnectionInfo
    {
        /// <summary>
        /// Set by InitializeComponent; Dispose releases it only when it is non-null.
        /// </summary>
        private System.ComponentModel.IContainer components;

        public CSVConnectionInfo()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The instance is added to the given container before its own components are built; a null
        /// container throws before InitializeComponent runs.
        /// </summary>
        public CSVConnectionInfo(System.ComponentModel.IContainer container)
        {
            ///
            /// Required for Windows.Forms Class Composition Designer support
            ///
            container.Add(this);

            InitializeComponent();
        }



        #region IConnectionInfo Members

        public void ApplyParameters(Sage.AOF.WorkingSet ws)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public Sage.Data.AOF.IConnectionInfo Clone()
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// Returns the same constant for every instance, whatever parameters are set.
        /// </summary>
        public string ConnectionString
        {
            get { return "Nothing"; }
        }

        /// <summary>
        /// A fixed type label, identical for every instance.
        /// </summary>
        public string DBType
        {
            get { return "ADO.Net DataSet"; }
        }

        public void SetFlag(string flagName, object flagValue)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        public void SetParameter(string parameterName, object value)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        #endregion


        /// <summary>
        /// With disposing false, only the base cleanup runs and the managed container is left
        /// untouched.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }

            base.Dispose(disposing);
        }

        #region Component Designer generated code
        
        /// <summary>
        /// Builds the container that Dispose later releases.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }
        #endregion
    }
}
