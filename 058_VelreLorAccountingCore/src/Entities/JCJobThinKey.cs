using System;
using System.Runtime.Serialization;
using System.ServiceModel;

using Newtonsoft.Json;
using System.Net.Http;
using System.Net.Http.Headers;
using System.ComponentModel.DataAnnotations;
using System.Web.Http;
using System.CodeDom.Compiler;
using System.Dynamic;


namespace VelreLor.AccountingCore.Entities
{
    /// <summary>
    /// Class to store data for entity JCJobThinKey.
    /// </summary>
    [DataContract]
    public class JCJobThinKey 
    {
        /// <summary>
        /// Gets or sets property Job which is Primary Key.
        /// </summary>
        /// <value>
        /// A <see cref="System.String"/> property of field Job
        /// </value>
        
        [DataMember(IsRequired=true, Order=0)]
        public string Job
        {
            // The single key part, at Order 0. It is null in a newly constructed key.
            get;
            set;
        }

        
        /// <summary>
        /// Constructor of class JCJobThinKey
        /// </summary>
        
        public JCJobThinKey()
        {
            // Empty Constructor
        
        }
    }
}
