namespace Sage.ALLAREL.dbo
{
    using Sage.ComponentModel;
    using Sage.Data;
    using Sage.EntityObjectModel;
    using Sage.EntityObjectModel.RecordDefinition;
    using Sage.EntityObjectModel.PropertyMapping;
    using Sage.EntityObjectModel.ReferenceMapping;
    using Sage.EntityObjectModel.Validation;
    using Sage.EntityObjectModel.Database;
    using Sage.EntityObjectModel.Schema;
    using DistributedSdk = Sage.EntityObjectModel.Distributed;
    using DecimalType = Sage.EntityObjectModel.DecimalType;
    using DataType = Sage.EntityObjectModel.DataType;
    using Sage.Extensions;
    using Sage.SQL;
}
