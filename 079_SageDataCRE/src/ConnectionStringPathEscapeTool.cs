/*
 * Replaces semicolons and equals signs in a path with the tokens <semi-colon> and <equal> so it
 * can sit inside a connection string, and turns those tokens back.
 */
#region Using Directives

using System;

#endregion

namespace Sage.Data.CRE
{
  public class ConnectionStringPathEscapeTool
  {
    #region Constants

    private const string escaped_semi_colon = "<semi-colon>";
    private const string semi_colon = ";";
    private const string escaped_equal = "<equal>";
    private const string equal = "=";

    #endregion


    #region Methods

    public static string EscapePath(string path)
    {
      // Neither token contains ';' or '=', so the second Replace never alters what the first
      // produced.
      path = path.Replace(semi_colon, escaped_semi_colon);
      path = path.Replace(equal, escaped_equal);
      return path;
    }

    public static string DescapePath(string path)
    {
      path = path.Replace(escaped_semi_colon, semi_colon);
      path = path.Replace(escaped_equal, equal);
      return path;
    }

    #endregion
  }
}
