/*
 * Parses a comma-separated list of name=value assignments, one character at a time, into the
 * FieldNames and FieldValues lists of a StoredProcedure, adding to its ErrorList on bad input.
 * Execute maps each SetFieldState to a handler and passes every character to the handler of the
 * current state, which edits a shared text buffer passed by ref and returns the next state. Values
 * are unquoted tokens or single-quoted strings in which a doubled quote stands for a literal
 * quote. After the last character, a terminating state gets '\0' so the final value is stored as a
 * comma would store it.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlTypes;

namespace Sage.Data.CRE
{
  /// <summary>
  /// Process may append to or clear the buffer of text gathered for the current name or value;
  /// TerminatingState says whether input may end in that state.
  /// </summary>
  internal interface IProcessSetFieldState
  {
    ProcessSetFields.SetFieldState Process(StoredProcedure storedProcedure, ref string currentState, char c);
    bool TerminatingState { get; }
  }

  internal class StateFieldName : IProcessSetFieldState
  {
    #region IProcessSetFieldState Members

    /// <summary>
    /// Gathers the name until '=', then stores it trimmed and clears the buffer; inner whitespace
    /// survives, so "my field=1" yields the name "my field".
    /// </summary>
    public ProcessSetFields.SetFieldState Process(StoredProcedure storedProcedure, ref string currentState, char c)
    {
      ProcessSetFields.SetFieldState newState = ProcessSetFields.SetFieldState.FieldName;
      switch (c)
      {
        case ',':
          storedProcedure.ErrorList.Add(ProviderResources.InvalidFieldName);
          newState = ProcessSetFields.SetFieldState.Error;
          break;
        case '\'':
        case '\"':
          storedProcedure.ErrorList.Add(ProviderResources.InvalidFieldName);
          newState = ProcessSetFields.SetFieldState.Error;
          break;
        case '=':
          if (currentState.Length > 0)
          {
            storedProcedure.FieldNames.Add(currentState.Trim());
            currentState = "";
            newState = ProcessSetFields.SetFieldState.FieldValue;
          }
          else
          {
            storedProcedure.ErrorList.Add(ProviderResources.FieldNameNotSpecified);
            newState = ProcessSetFields.SetFieldState.Error;
          }
          break;
        default:
          currentState += c.ToString();
          break;
      };
      return newState;
    }

    public bool TerminatingState
    {
      get { return false; }
    }

    #endregion
  }

  internal class StateFieldValue : IProcessSetFieldState
  {
    #region IProcessSetFieldState Members

    /// <summary>
    /// Skips whitespace after '=' and picks the kind of value from its first visible character: a
    /// single quote starts a quoted string and is kept in the buffer, and any other character not
    /// rejected here starts an unquoted value.
    /// </summary>
    public ProcessSetFields.SetFieldState Process(StoredProcedure storedProcedure, ref string currentState, char c)
    {
      ProcessSetFields.SetFieldState newState = ProcessSetFields.SetFieldState.FieldValue;
      switch (c)
      {
        case ' ':
        case '\t':
        case '\r':
        case '\n':
          newState = ProcessSetFields.SetFieldState.FieldValue;
          break;
        case ',':
          storedProcedure.ErrorList.Add(ProviderResources.UnexpectedCommaCharacter);
          newState = ProcessSetFields.SetFieldState.Error;
          break;
        case '\"':
          storedProcedure.ErrorList.Add(ProviderResources.UnexpectedQuoteCharacter);
          newState = ProcessSetFields.SetFieldState.Error;
          break;
        case '=':
          storedProcedure.ErrorList.Add(ProviderResources.UnexpectedEqualCharacter);
          newState = ProcessSetFields.SetFieldState.Error;
          break;
        case '\'':
          currentState += c.ToString();
          newState = ProcessSetFields.SetFieldState.StringFieldValue;
          break;
        default:
          currentState += c.ToString();
          newState = ProcessSetFields.SetFieldState.NoStringFieldValue;
          break;
      };
      return newState;
    }

    public bool TerminatingState
    {
      get { return false; }
    }

    #endregion
  }

  internal class StateNoStringFieldValue : IProcessSetFieldState
  {
    /// <summary>
    /// Set by whitespace inside an unquoted value; any later character but a comma or '\0' is then
    /// an error, so "a=1 2" fails while "a=1 ,b=2" succeeds. Cleared when the value ends.
    /// </summary>
    private bool _seenSpace;

    #region IProcessSetFieldState Members

    public ProcessSetFields.SetFieldState Process(StoredProcedure storedProcedure, ref string currentState, char c)
    {
      ProcessSetFields.SetFieldState newState = ProcessSetFields.SetFieldState.NoStringFieldValue;
      switch (c)
      {
        case ',':
        case '\0':
          _seenSpace = false;
          newState = ProcessSetFields.SetFieldState.FieldName;
          // In the value, each parameter's display form from TranslateParamsForDisplay is replaced
          // by its Name; quoted values skip this step.
          foreach (SQLParameter p in storedProcedure.Parameters)
          {
            String translator = p.Name;
            translator = StoredProcedure.TranslateParamsForDisplay(translator);
            currentState = currentState.Replace(translator, p.Name);
          }

          // On success each name gets exactly one value, since every name leads to FieldValue and
          // each value state adds one value when it ends.
          storedProcedure.FieldValues.Add(currentState.Trim());
          currentState = "";
          break;
        case ' ':
        case '\t':
        case '\r':
        case '\n':
          _seenSpace = true;
          break;
        default:
          if (_seenSpace)
          {
            newState = ProcessSetFields.SetFieldState.Error;
            storedProcedure.ErrorList.Add(ProviderResources.SpaceInNoStringValue);
          }
          else
          {
            if ((Char.IsLetterOrDigit(c)) || (c == '@') || (c == '_') || (c == '.') || (c == '?'))
            {
              newState = ProcessSetFields.SetFieldState.NoStringFieldValue;
              currentState += c.ToString();
            }
            else
            {
              storedProcedure.ErrorList.Add(ProviderResources.InvalidCharacterInNonQuotedFieldValue);
              newState = ProcessSetFields.SetFieldState.Error;
            }
          }
          break;
      };
      return newState;
    }

    public bool TerminatingState
    {
      get { return true; }
    }

    #endregion
  }

  internal class StateStringFieldValue : IProcessSetFieldState
  {
    #region IProcessSetFieldState Members

    /// <summary>
    /// Every character, including commas, '=' and whitespace, is appended; a quote is appended too
    /// and may close the string or begin a doubled quote, which StateEscapeQuote decides.
    /// </summary>
    public ProcessSetFields.SetFieldState Process(StoredProcedure storedProcedure, ref string currentState, char c)
    {
      ProcessSetFields.SetFieldState newState = ProcessSetFields.SetFieldState.StringFieldValue;
      if (c == '\'')
      {
        newState = ProcessSetFields.SetFieldState.EscapedQuote;
        currentState += c.ToString();
      }
      else
      {
        newState = ProcessSetFields.SetFieldState.StringFieldValue;
        currentState += c.ToString();
      }
      return newState;
    }

    public bool TerminatingState
    {
      // Input ending inside an open string, such as "a='x", fails.
      get { return false; }
    }

    #endregion
  }

  internal class StateEscapeQuote : IProcessSetFieldState
  {
    private bool _seenSpace;

    #region IProcessSetFieldState Members

    /// <summary>
    /// Trace for a='x''y': the buffer becomes 'x', the next quote is appended and scanning returns
    /// to the string, ending as 'x''y', which is stored with its outer and doubled quotes and
    /// without trimming.
    /// </summary>
    public ProcessSetFields.SetFieldState Process(StoredProcedure storedProcedure, ref string currentState, char c)
    {
      ProcessSetFields.SetFieldState newState = ProcessSetFields.SetFieldState.StringFieldValue;
      switch (c)
      {
        case '\'':
          // Whitespace between two quotes, as in 'a' 'b', is rejected rather than read as an
          // escaped quote.
          if (_seenSpace)
          {
            newState = ProcessSetFields.SetFieldState.Error;
            storedProcedure.ErrorList.Add(ProviderResources.QuoteSpaceQuote);
          }
          else
          {
            currentState += c.ToString();
            newState = ProcessSetFields.SetFieldState.StringFieldValue;
          }
          break;
        case '\0':
        case ',':
          storedProcedure.FieldValues.Add(currentState);
          currentState = "";
          _seenSpace = false;
          newState = ProcessSetFields.SetFieldState.FieldName;
          break;
        case ' ':
        case '\t':
        case '\r':
        case '\n':
          _seenSpace = true;
          newState = ProcessSetFields.SetFieldState.EscapedQuote;
          break;
        default:
          storedProcedure.ErrorList.Add(ProviderResources.InvalidCharacterAfterQuote);
          newState = ProcessSetFields.SetFieldState.Error;
          break;
      };
      return newState;
    }

    public bool TerminatingState
    {
      get { return true; }
    }

    #endregion

  }

  internal class StateError : IProcessSetFieldState
  {
    #region IProcessSetFieldState Members

    /// <summary>
    /// Execute stops at the first Error and never passes Error another character.
    /// </summary>
    public ProcessSetFields.SetFieldState Process(StoredProcedure storedProcedure, ref string currentState, char c)
    {
      throw new InvalidOperationException();
    }

    public bool TerminatingState
    {
      get { return false; }
    }

    #endregion
  }
  
  internal class ProcessSetFields
  {
    public enum SetFieldState
    {
      FieldName,
      FieldValue,
      NoStringFieldValue,
      StringFieldValue,
      EscapedQuote,
      Error
    };

    private SetFieldState _currentState;
    private Dictionary<SetFieldState, IProcessSetFieldState> _states;
    
    /// <summary>
    /// Returns false on any error; entries already added stay, so a failed call such as "a=" leaves
    /// FieldNames and FieldValues of unequal length.
    /// </summary>
    public bool Execute(String setFieldArray, StoredProcedure storedProcedure)
    {
      bool success = true;

      //Do initialization
      _states = new Dictionary<SetFieldState, IProcessSetFieldState>();
      // New handlers on every call reset the _seenSpace flags between calls.
      _states.Add(SetFieldState.FieldName, new StateFieldName());
      _states.Add(SetFieldState.FieldValue, new StateFieldValue());
      _states.Add(SetFieldState.NoStringFieldValue, new StateNoStringFieldValue());
      _states.Add(SetFieldState.StringFieldValue, new StateStringFieldValue());
      _states.Add(SetFieldState.EscapedQuote, new StateEscapeQuote());
      _states.Add(SetFieldState.Error, new StateError());

      //Process Each Character in array.
      char[] s = setFieldArray.Trim().ToCharArray();
      // The input was trimmed, so an empty or blank string never enters the loop and fails below
      // while still in FieldName.
      String currentState = "";
      _currentState = SetFieldState.FieldName;
      
      foreach (char c in s)
      {
        // _currentState is set to FieldName at the start of every call.
        _currentState = _states[_currentState].Process(storedProcedure, ref currentState, c);
        if (_currentState == SetFieldState.Error)
        {
          success = false;
          break;
        }
      }

      //Make sure we terminated in a legal state
      if (!_states[_currentState].TerminatingState)
      {
        // Also reached after an Error break, since Error is not terminating, so a failed parse
        // gets this message besides its specific one.
        storedProcedure.ErrorList.Add(ProviderResources.CompletedInNonTerminatingState);
        success = false;
      }
      else
      {
        // Both terminating states turn '\0' into a store and a move to FieldName, so this flush
        // cannot fail and success stays unchanged.
        _currentState = _states[_currentState].Process(storedProcedure, ref currentState, '\0');
      }

      return success;
    }
  }
}
