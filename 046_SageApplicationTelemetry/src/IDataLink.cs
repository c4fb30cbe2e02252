using System.Collections.Generic;
using System.ServiceModel;

namespace Sage.ApplicationTelemetry
{
  /// <summary>
  /// Interface for WCF.
  /// </summary>
  [ServiceContract]
  public interface IDataLink
  {
    /// <summary>
    /// Hey, look over here (at the data).
    /// </summary>
    /// <param name="data">Data to send.</param>
    [OperationContract]
    bool SendData(string data);

    /// <summary>
    /// Hey, look over here (at the datums).
    /// </summary>
    /// <param name="data">Data to send.</param>
    [OperationContract]
    bool SendListData(List<Datum> data);
  }
}
