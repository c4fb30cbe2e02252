/*
 * This code defines two exception types and a data adapter that fills a DataSet from whatever a
 * DataSetCommand returns. Fill needs SelectCommand and its connection to be set. It runs Execute
 * and then either merges the returned tables into the target DataSet or wraps any other result in
 * a one-row table. The four command properties store their values cast to DataSetCommand, and Fill
 * reads only the select command.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Runtime.Serialization;

namespace Sage.Data.DataSetXML
{
    [Serializable]
    public class DataSetCommandException : DataException
    {
        /// <summary>
        /// This serialization constructor lets the exception be rebuilt from SerializationInfo, as
        /// the Serializable attribute expects.
        /// </summary>
        protected DataSetCommandException(SerializationInfo info, StreamingContext context) : base(info, context) { }

        //
        // Summary:
        //     Initializes a new instance of the DataSetCommandException
        //     class.
        public DataSetCommandException() : base() { }

        //
        // Summary:
        //     Initializes a new instance of the DataSetCommandException
        //     with error message
        public DataSetCommandException(string errMsg) : base(errMsg) { }

        //
        // Summary:
        //	 Initializes a new instance of the DataSetCommandException
        //     with error message and inner exception.
        public DataSetCommandException(string errMsg, Exception inner) : base(errMsg, inner) { }
    }
}
namespace Sage.Data.DataSetXML
{
    public class DataSetXMLException : ApplicationException
    {
        //
        // Summary:
        //     Initializes a new instance of the DataSetXMLException class.
        public DataSetXMLException() : base() { }
        //
        // Summary:
        //     Initializes a new instance of the DataSetXMLException class with error message.
        public DataSetXMLException(string Message) : base(Message) { }
    }
}

namespace Sage.Data.DataSetXML
{
    public class DataSetDataAdapter : DbDataAdapter, IDataAdapter, IDbDataAdapter
    {
        private DataSetCommand _selectCommand;
        private DataSetCommand _insertCommand;
        private DataSetCommand _deleteCommand;
        private DataSetCommand _updateCommand;

        /// <summary>
        /// Fill returns the count that Execute reports through its out parameter, not the number of
        /// rows it adds.
        /// </summary>
        public override int Fill(DataSet dataSet)
        {
            if(_selectCommand == null)
            {
                throw new ApplicationException("Command Not initialized");    
            }
            
            if(_selectCommand.Connection == null)
            {
                throw new ApplicationException("Connection Not initialized");    
            }

            int commandResult;
            // Fill calls GetType on the result next, so a null result throws there.
            object result = this._selectCommand.Execute(out commandResult);
            
            // The check is an exact type match, so an object of a class derived from DataSet goes
            // to the scalar branch.
            if(result.GetType() == typeof(DataSet))
            {
               // When the target has no tables, one Merge brings over the whole schema, the
               // relations and the rows.
               if(dataSet.Tables.Count == 0)
               {
                   dataSet.Merge((DataSet)result);
               }
               else
               {
                   DataSet ds;
                   foreach(DataTable table in ((DataSet)result).Tables)
                   {
                       if(dataSet.Tables.Contains(table.TableName))
                       {
                           // Every relation in which a matching target table is parent or child is
                           // removed. The relation list is copied into an ArrayList first because
                           // removing from the collection being enumerated would break the loop.
                           foreach (DataRelation relation in new System.Collections.ArrayList(dataSet.Tables[table.TableName].ParentRelations))
                           {
                               dataSet.Relations.Remove(relation);
                           }
                           foreach (DataRelation relation in new System.Collections.ArrayList(dataSet.Tables[table.TableName].ChildRelations))
                           {
                               dataSet.Relations.Remove(relation);
                           }

                           dataSet.Tables[table.TableName].ParentRelations.Clear();
                           dataSet.Tables[table.TableName].ChildRelations.Clear();
                       }
                   }

                   // Clone copies the schema without rows, so the Merge below adds only missing
                   // tables and columns. The rows are copied separately afterwards.
                   ds = ((DataSet)result).Clone();
                   foreach(DataTable table in ds.Tables)
                   {
                       dataSet.Merge(table, true, MissingSchemaAction.Add);
                   }

                   
                   foreach(DataTable table in ((DataSet)result).Tables)
                   {
                       // Select with no filter returns the table's rows except deleted ones.
                       DataRow []rows = table.Select();
                       for(int i=0; i<rows.Length; i++)
                       {
                           DataRow row = dataSet.Tables[table.TableName].NewRow();
                           // Values are copied by column position, not by name. For example,
                           // source column 0 goes into target column 0 even if the names differ,
                           // so the target's first columns must line up with the source.
                           for(int j=0; j<rows[i].ItemArray.Length; j++)
                           {
                               row[j] = rows[i][j];
                           }
                           // Each row is added as a new row, so existing target rows are kept. A
                           // primary key on the target makes Add throw when a key repeats.
                           dataSet.Tables[table.TableName].Rows.Add(row);
                       }
                   }
               }
            }
            else
            {
               // Columns.Add with only a name creates a string column. If the DataSet already has
               // a table named "Scalar", Tables.Add throws.
               DataTable table = new DataTable("Scalar");
               table.Columns.Add("Scalar");
               DataRow row = table.NewRow();
               row[0] = result;
               table.Rows.Add(row);
               dataSet.Tables.Add(table);
            }

            return commandResult;
        }

        /// <summary>
        /// The setter casts its value, so assigning a command that is not a DataSetCommand throws
        /// InvalidCastException, while null is stored as is.
        /// </summary>
        public new IDbCommand UpdateCommand
        {
            get
            {
                return this._updateCommand;
            }
            set
            {
                this._updateCommand = (DataSetCommand)value;
            }
        }
        public new IDbCommand SelectCommand
        {
            get
            {
                return this._selectCommand;
            }
            set
            {
                this._selectCommand = (DataSetCommand)value;
            }
        }
        public new IDbCommand DeleteCommand
        {
            get
            {
                return this._deleteCommand;
            }
            set
            {
                this._deleteCommand = (DataSetCommand)value;
            }
        }
        public new IDbCommand InsertCommand
        {
            get
            {
                return this._insertCommand;
            }
            set
            {
                this._insertCommand = (DataSetCommand)value;
            }
        }
    }
}
