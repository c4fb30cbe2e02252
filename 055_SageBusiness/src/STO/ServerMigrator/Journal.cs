using System.Drawing.Printing;
using Sage.Business.CRE;

namespace Sage.Business.STO.ServerMigrator
{
  /// <summary>
  /// Holds the settings for one journal output. It has no logic beyond storing values.
  /// </summary>
  public class Journal : IJournal
  {
    private PrinterSettings _settings;
    private JournalStatus _status;
    private string _title = string.Empty;
    private string _filePath = string.Empty;
    /// <summary>
    /// PDF output is the default until FileType is set.
    /// </summary>
    private string _fileType = ".pdf";
    private string _criteriaDescription = string.Empty;

    /// <summary>
    /// Creates a journal
    /// </summary>
    /// <param name="filePath">The file path</param>
    /// <param name="title">The title of the journal</param>
    public Journal( string filePath, string title )
    {
      this._filePath = filePath;
      this._title = title;
    }

    /// <summary>
    /// Always empty, and anything assigned is thrown away. Setting it has no effect.
    /// </summary>
    public string DataType
    {
      get { return string.Empty; }
      set {  }
    }


    /// <summary>
    /// Gets or sets the document title.
    /// </summary>
    public string Title
    {
      get { return _title; }
      set { _title = value; }
    }

    /// <summary>
    /// Default printer settings
    /// </summary>
    public PrinterSettings Settings
    {
      // Null until it is assigned, because no default printer settings are created here.
      get { return this._settings; }
      set { this._settings = value; }
    }

    /// <summary>
    /// Gets the file path.
    /// </summary>
    public string FilePath
    {
      // Whatever the constructor is given is stored as is, with no check for null or for a valid
      // path.
      get { return this._filePath; }
      set { this._filePath = value; }
    }

    /// <summary>
    /// Gets or sets the file type.
    /// </summary>
    public string FileType
    {
      get { return this._fileType; }
      set { this._fileType = value; }
    }

    /// <summary>
    /// Gets or sets a description of the criteria used to 
    /// generate the type of output as detailed in the data type
    /// </summary>
    public string CriteriaDescription
    {
      get { return this._criteriaDescription; }
      set { this._criteriaDescription = value; }
    }

    /// <summary>
    /// Gets or sets the journal status.
    /// </summary>
    public JournalStatus Status
    {
      get { return this._status; }
      set { this._status = value; }
    }
  }
}
