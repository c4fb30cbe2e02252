/*
 * Describes one table field, holding its number, name, table, type, description and whether it is
 * the notes or links field. An instance is filled from an IDataFieldSchema, by field name or by
 * field number, or from XML. GetXml reflects over the public properties and writes each one not
 * marked XmlIgnore as an attribute of a FieldInfo element; SetXml reads such attributes back into
 * the properties of the same name. CompareTo orders instances by field number.
 */
using System;
using System.Reflection;
using System.Xml;
using System.Xml.Serialization;

using Sage.Data.CRE.Transactional;

namespace Sage.Data.CRE
{
	internal sealed class TSFieldInfo : IComparable, ITSFieldInfo
	{
		private string _tableName;
		private string _fieldName;
		private string _fieldDescription;
        private int _num;
        private Type _type;
        private bool _attachmentOrLink;

		public TSFieldInfo(IDataFieldSchema field, string tableName, string fieldName)
		{
			_tableName = tableName;
            _fieldName = fieldName;
            // The name is resolved to a number first, and type and description are then looked up
            // by that number.
            _num = field.GetFieldNum(fieldName);
            _type = field.GetFieldType( _num );
            _fieldDescription = field.GetFieldDescription( _num );
            SetAttachmentOrLink();            
		}
        
        public TSFieldInfo(IDataFieldSchema field, string tableName, int fieldNum)
        {
            _tableName = tableName;
            _num = fieldNum;
            _fieldName = field.GetFieldName( _num );
            _type = field.GetFieldType( _num );
            _fieldDescription = field.GetFieldDescription( _num );
            SetAttachmentOrLink();            
        }

        /// <summary>
        /// Parse errors and failed conversions in SetXml propagate out of this constructor.
        /// </summary>
        public TSFieldInfo(string xml)
        {
            SetXml( xml );
        }
        
        public TSFieldInfo()
        {
        }

        private void SetAttachmentOrLink()
        {
            // Recomputed whenever the name changes, so a value set through IsAttachmentOrLink
            // lasts only until the next Name or Xml assignment.
            if(_fieldName == DataProviderConstants.NOTES || _fieldName == DataProviderConstants.LINKS)
            {
                _attachmentOrLink = true;
            }
            else
            {
                _attachmentOrLink = false;
            }
        }

        public Type DataType 
        {
            get { return _type;}
            set { _type = value;}
        }

        /// <summary>
        /// Always 0 with a setter that discards the value; XmlIgnore keeps it out of GetXml.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public int Length{
			get {return 0;}
			set{}
		}
    
        public string Name
        {
            get
            {
                // With table "T" and field "F" this gives "T.F"; a null or empty table name gives
                // just "F".
                if( _tableName != null && _tableName.Length > 0)
                {
                    return _tableName + "." + _fieldName;
                }
                else
                {
                    return _fieldName;
                }
            }
            set
            {
                string name = value;                
                // "T.F" sets table T and field F; from "A.B.C" only A and B are kept. A name
                // without a dot leaves the table name unchanged.
                if( name.IndexOf( "." ) != -1 )
                {
                    string[] nameparts = name.Split('.');
                    _tableName = nameparts[0];
                    _fieldName = nameparts[1];
                }
                else
                {
                    _fieldName = value;
                }
                SetAttachmentOrLink();
            }    
        }

        public string Description
        {
            get{return _fieldDescription;}
            set{_fieldDescription = value;}
        }

        public int FieldNumber 
        {
            get{return _num;}
            set{_num = value;}
        }

        public bool IsAttachmentOrLink
        {
            get{return _attachmentOrLink;}
            set{_attachmentOrLink = value;}
        } 

        [System.Xml.Serialization.XmlIgnore]
        public string Xml
        {
            get {return GetXml();}
            set {SetXml( value );}
        }

        private string GetXml()
        {
            XmlDocument doc = new XmlDocument();
            doc.LoadXml( "<FieldInfo/>" );

            // The public properties are DataType, Length, Name, Description, FieldNumber,
            // IsAttachmentOrLink and Xml; Length and Xml are skipped. A null value still produces
            // an attribute, with an empty value.
            PropertyInfo[] props = this.GetType().GetProperties();
            foreach(PropertyInfo prop in props)
            {
                XmlAttribute attr = doc.CreateAttribute( prop.Name );
                bool keep = Serialize( prop );
                if(keep)
                {
                    object value = prop.GetValue( this, new Object[] {} );
                    if(value != null)
                    {
                        // A Type is written as its full name, which SetXml passes to Type.GetType;
                        // that returns null for types outside this assembly and the core library,
                        // so DataType comes back null.
                        attr.Value = value.ToString();
                    }

                    doc.DocumentElement.Attributes.Append( attr );
                }
            }

            return doc.OuterXml;

        }

        private bool Serialize(PropertyInfo p)
        {
            bool keep = true;
            object[] attribs = p.GetCustomAttributes( false );

            // GetCustomAttributes returns an empty array rather than null, so the loop alone
            // decides.
            if( attribs == null )
            {
                return keep;
            }

            foreach(object attrib in attribs)
            {
                if(attrib is XmlIgnoreAttribute)
                {
                    keep = false;
                    break;
                }
            }

            return keep;

        }

        private void SetXml( string xml )
        {

            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            doc.LoadXml( xml );

            foreach(XmlNode node in doc.DocumentElement.Attributes)
            {
                // Attribute names are matched case-sensitively against property names, and
                // unmatched attributes are ignored.
                PropertyInfo p = GetType().GetProperty( node.Name );
                if(p != null)
                {
                    if(p.PropertyType == typeof(Type))
                    {
                        Type t = Type.GetType( node.Value.ToString() );
                        p.SetValue( this, t, new object[] {      });
                    }
                    else
                    {
                        // Convert.ChangeType parses text such as "12" to int or "True" to bool and
                        // throws on text it cannot parse.
                        p.SetValue( this, Convert.ChangeType( node.Value, p.PropertyType ), new object[] {      } ); 
                    }
                }
            }
            // Runs after all attributes are applied, so any IsAttachmentOrLink value read from the
            // XML is replaced by the one derived from the name.
            SetAttachmentOrLink();
        
        }
    
        #region IComparable Members

        public int CompareTo(object obj)
        {
            // Any other object, null included, compares as equal (0).
            if(obj is TSFieldInfo)
            {
                TSFieldInfo fieldObj = (TSFieldInfo)obj;
                if(this.FieldNumber > fieldObj.FieldNumber)
                {
                    return 1;
                }
                else if (this.FieldNumber < fieldObj.FieldNumber)
                {
                    return -1;
                }
                else
                {
                    return 0;
                }
            }
            else
            {
                return 0;
            }
        }

        #endregion
    }
}
