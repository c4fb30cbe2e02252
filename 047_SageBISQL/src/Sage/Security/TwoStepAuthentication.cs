using Sage.BISQL;
using Sage.Net.Mail;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Net.Mail;
using System.Security.Cryptography;
using System.Text;

namespace Sage.Security
{
  /// <summary>
  /// This Class Impliments Two Step Authentication Via Email-To-Text To The User
  /// </summary>
  public static class TwoStepAuthentication
  {
    public static SMTPSettings SMTPSettings { get; set; } = new SMTPSettings();
    public static string StandardMessage { get; set; } = string.Empty;

    public static string WelcomeMessage { get; set; }

    public static string ReturnAddress { get; set; }
    public static string FriendlyReturnName { get; set; }

    /// <summary>
    /// Controlls how many numbers are in the code sent. Default: 4
    /// </summary>
    public static int CodeLength { get; set; } = 4;

    /// <summary>
    /// Returns if Two Step Authentication has been turned on by the GUI
    /// </summary>
    public static bool Enabled
    {
      get
      {
        return Sage.GlobalSettings.Shared.IsSet("TSA_Enabled");
      }
    }

    /// <summary>
    /// Checks if the user has provided contact information
    /// </summary>
    /// <returns>bool</returns>
    public static bool DoesCurrentUserHaveContactInformation( Sage.SQL.Server server)
    {
      using ( Sage.SQL.Database db = server.GetConfigurationDatabase() )
      {
        using ( Sage.SQL.Connection conn = db.CreateConnection() )
        {
          using ( Sage.SQL.Command cmd = conn.CreateCommand() )
          {
            return (bool)cmd.ExecuteScalar( "SELECT [Security].[DoesCurrentUserHaveTSAContact]();" );
          }
        }
      }
    }

    /// <summary>
    /// Checks if the contact provided actually exists.
    /// </summary>
    /// <param name="contact">string</param>
    /// <returns>bool</returns>
    public static bool ContactExists( Sage.SQL.Server server, string contact )
    {
      using ( Sage.SQL.Database db = server.GetConfigurationDatabase() )
      {
        using ( Sage.SQL.Connection conn = db.CreateConnection() )
        {
          using ( Sage.SQL.Command cmd = conn.CreateCommand() )
          {
            cmd.SetParameter( "contact", contact );

            return (bool)cmd.ExecuteScalar( "SELECT [Security].[DoesTSAContactExist](@contact);" );
          }
        }
      }
    }

    /// <summary>
    /// Sets the contact information for the current user.
    /// </summary>
    /// <param name="contact">string</param>
    public static void SetContactInformationForCurrentUser( Sage.SQL.Server server, string contact )
    {
      using ( Sage.SQL.Database db = server.GetConfigurationDatabase() )
      {
        using ( Sage.SQL.Connection conn = db.CreateConnection() )
        {
          using ( Sage.SQL.Command cmd = conn.CreateCommand() )
          {
            cmd.SetParameter( "contact", contact );
            cmd.ExecuteStoredProcedure_NoResultSet( "[Security].[SetTSAContact]" );

            SendCode( server, contact );
          }
        }
      }
    }

    /// <summary>
    /// Asks the system to confirm the sent code is correct.
    /// </summary>
    /// <param name="code">string</param>
    /// <returns>bool</returns>
    public static bool ConfirmCode( Sage.SQL.Server server, string code )
    {
      bool confirmed = false;

      using ( Sage.SQL.Database db = server.GetConfigurationDatabase() )
      {
        using ( Sage.SQL.Connection conn = db.CreateConnection() )
        {
          using ( Sage.SQL.Command cmd = conn.CreateCommand() )
          {
            cmd.SetParameter( "code", code );
            confirmed = (bool)cmd.ExecuteScalar( "EXEC [Security].[ConfirmTSACode] @code" );
          }

          //If BOTH things are successfull. Lets peel off our 9999 random numbers, and use the new TSA method to figure out the contact information.
          if ( confirmed && code.Length > CodeLength )
          {
            int carrierIndex;
            // This parses only the digits after the code, so "042703" with CodeLength 4 gives
            // "03", which is 3. A non-numeric tail turns an already confirmed code into a failure.
            if ( Int32.TryParse( code.Substring( CodeLength ), out carrierIndex ) == true )
            {
              CarrierInfo selectedCarrier = null;

              foreach ( var carrier in CarrierInfo.carriers.Values )
              {
                // This counts down over the carriers in the same order the send loop numbered
                // them, so 3 reaches zero on the third entry. An index of zero or below matches
                // nothing, which leaves the stored contact unchanged while the code stays
                // confirmed.
                carrierIndex--; //This will automatically go down also, so we can use our bit values.

                if ( carrierIndex == 0 ) //If this is the right one.
                {
                  selectedCarrier = carrier;
                  break;
                }
              }
              if ( selectedCarrier != null )
              {
                //Pull the contact number.
                using ( Sage.SQL.Command cmd2 = conn.CreateCommand() )
                {
                  string contact = (string)cmd2.ExecuteScalar( "SELECT [Security].[GetTSAContact]()" );
                  // The full gateway address is stored, so later sends take the '@' branch and go
                  // through one gateway only.
                  contact = selectedCarrier.Prefix + contact + selectedCarrier.Suffix;
                  cmd2.SetParameter( "contact", contact );
                  cmd2.ExecuteStoredProcedure_NoResultSet( "[Security].[SetTSAContact]" );
                }
              }
            }
            else
            {
              confirmed = false;
            }
          }
        }
      }

      return confirmed;
    }

    public static void SendCode( Sage.SQL.Server server )
    {
      using ( Sage.SQL.Database db = server.GetConfigurationDatabase() )
      {
        using ( Sage.SQL.Connection conn = db.CreateConnection() )
        {
          using ( Sage.SQL.Command cmd = conn.CreateCommand() )
          {
            // This resends to whatever contact is stored, which after a confirmed carrier number
            // is a full gateway address.
            string contact = (string)cmd.ExecuteScalar( "SELECT [Security].[GetTSAContact]()" );

            SendCode( server, contact );
          }
        }
      }
    }

    /// <summary>
    /// Asks the server to send a code to the provided phone number.
    /// </summary>
    /// <param name="contact">string</param>
    private static void SendCode( Sage.SQL.Server server, string contact )
    {
      string code = GenerateCode();

      // The text goes out before the code is stored, so if sending throws, no new code is saved.
      SendCode( contact, code );

      //Now we take the generated code, and toss it the [Security].[SetTSACode] stored procedure.
      //This will finally set it up to be usable for the client once they confirm it, and its NOT expired.
      using ( Sage.SQL.Database db = server.GetConfigurationDatabase() )
      {
        using ( Sage.SQL.Connection conn = db.CreateConnection() )
        {
          using ( Sage.SQL.Command cmd = conn.CreateCommand() )
          {
            cmd.SetParameter( "code", code );
            cmd.ExecuteStoredProcedure_NoResultSet( "[Security].[SetTSACode]" );
          }
        }
      }
    }

    private static void SendCode( string contact, string code )
    {
      SendText( phoneNumber: contact, subject: "Sage Security Code", message: code );
    }

    private static void SendText( string phoneNumber, string subject, string message )
    {
      SendTextSMTP( phoneNumber, subject, message );
    }

    private static void SendTextSMTP( string phoneNumber, string subject, string message )
    {
      // MailAddress throws on a null or empty ReturnAddress, so ReturnAddress must be set before
      // any code is sent.
      MailAddress returnAddress = new MailAddress( ReturnAddress, FriendlyReturnName );
      if ( string.IsNullOrEmpty( returnAddress.User ) == false ) //If we dont have some sort of return address, user cant get a response, so dont bother sending anything.
      {
        string[] parts = phoneNumber.Split( '@' );

        // With a bare number the carrier is unknown, so the code goes through every gateway and
        // each copy is numbered.
        if ( parts.Length == 1 ) //They didnt give a email format.
        {
          // Numbering starts at 1 and must match the countdown in ConfirmCode, which counts every
          // dictionary entry. The two only agree while every entry is non-null and has a suffix.
          int temp = 1;
          //Loop through our providers, and send the message to them using basic providers.
          //Only one of these will work.
          foreach ( var provider in CarrierInfo.carriers.Values )
          {
            if ( provider != null )
            {
              string email = string.Format( "{0}{1}{2}", provider.Prefix, phoneNumber, provider.Suffix );
              if ( string.IsNullOrEmpty( provider.Suffix ) == false )
              {
                try
                {
                  using ( SmtpClient smtpClient = new SmtpClient() )
                  {
                    smtpClient.ApplySettings( SMTPSettings );

                    using ( MailMessage mailMessage = new MailMessage( returnAddress, new MailAddress( email ) ) )
                    {
                      // {2:00} pads the number to two digits, so code "0427" through the first
                      // gateway ends in "042701". The number is taken before Send, so a failed
                      // send still uses it up.
                      mailMessage.Body = string.Format( "{0}{1}{2:00}", WelcomeMessage, message, temp++ );

                      // Failures are swallowed here so that one gateway rejecting a number that
                      // isn't its own does not stop the sends to the rest.
                      smtpClient.Send( mailMessage );
                    }
                  }
                }
                catch ( SmtpFailedRecipientException )
                {
                }
                catch ( Exception )
                {
                }
              }
            }
          }
        }
        else //We actually sent it the email format, so lets use that.
        {
          // parts[1] is the text after the first '@' and must match a dictionary key exactly. An
          // unknown domain sends nothing and raises nothing.
          if ( CarrierInfo.carriers.TryGetValue( parts[ 1 ], out CarrierInfo selectedCarrier ) )
          {
            // The address is rebuilt from the part before '@' with the carrier's own prefix and
            // suffix.
            string email = string.Format( "{0}{1}{2}", selectedCarrier.Prefix, parts[ 0 ], selectedCarrier.Suffix );
            if ( string.IsNullOrEmpty( selectedCarrier.Suffix ) == false )
            {
              // Unlike the loop above, a failure here propagates to the caller.
              using ( SmtpClient smtpClient = new SmtpClient() )
              {
                smtpClient.ApplySettings( SMTPSettings );

                using ( MailMessage mailMessage = new MailMessage( returnAddress, new MailAddress( email ) ) )
                {
                  // No carrier number is appended here, so the code to confirm is just the
                  // generated digits.
                  mailMessage.Body = StandardMessage + message;

                  smtpClient.Send( mailMessage );
                }
              }
            }
          }
        }
      }
    }

    /// <summary>
    /// Generates the code, and returns it.
    /// </summary>
    private static string GenerateCode()
    {
      byte[] maxKey = new byte[ 4 ];
      random.GetBytes( maxKey );
      // Dividing by 2^32 maps the 32 random bits into [0, 1); 2147483648 gives 0.5.
      double percent = BitConverter.ToUInt32( maxKey, 0 ) / 4294967296.0;

      double maxRange = Math.Pow( 10, CodeLength );

      // The result is always 0 to 10^CodeLength - 1; with CodeLength 4 and 0.5 this is 5000.
      double randomAssignment = Math.Floor( maxRange * percent );

      // Zero-padding makes every code exactly CodeLength characters, so 42 becomes "0042".
      // ConfirmCode relies on that length when it splits off the carrier number.
      return string.Format( "{0:" + new String( '0', CodeLength ) + "}", randomAssignment );
    }
    private static int debugOnlyCodeSeed = 1;

    [Conditional( "DEBUG" )]
    private static void GenerateEasyCode( ref double num )
    {
      num = debugOnlyCodeSeed++;
    }

    private static RNGCryptoServiceProvider random = new RNGCryptoServiceProvider();

    private class CarrierInfo
    {
      public CarrierInfo( string Name, string Suffix )
      {
        this.Name = Name;
        this.Suffix = Suffix;
        Prefix = string.Empty;
      }
      public CarrierInfo( string Name, string Suffix, string Prefix )
      {
        this.Name = Name;
        this.Suffix = Suffix;
        this.Prefix = Prefix;
      }

      public string Name { get; set; }
      public string Prefix { get; set; }
      public string Suffix { get; set; }

      public override string ToString()
      {
        return this.Name;
      }

      /// <summary>
      /// Keys are gateway domains without the '@', while Suffix includes it. Insertion order sets
      /// the carrier numbers used by both the send loop and ConfirmCode, so adding or reordering
      /// entries changes them.
      /// </summary>
      public static readonly Dictionary<string, CarrierInfo> carriers = new Dictionary<string, CarrierInfo>(); //Becomes: email@####.XXX
      static CarrierInfo()
      {
        carriers.Add( "vtext.com", new CarrierInfo( "Verizon", "@vtext.com" ) );
        carriers.Add( "txt.att.net", new CarrierInfo( "AT&T", "@txt.att.net" ) );
        carriers.Add( "tmomail.net", new CarrierInfo( "T-Mobile", "@tmomail.net", "1" ) ); //TMobile requires that we prefix a "1"
        carriers.Add( "messaging.sprintpcs.com", new CarrierInfo( "Sprint", "@messaging.sprintpcs.com" ) );
        carriers.Add( "sms.mycricket.com", new CarrierInfo( "Sprint", "@sms.mycricket.com" ) );
        carriers.Add( "vmobl.com", new CarrierInfo( "Virgin Mobile", "@vmobl.com" ) );
        carriers.Add( "text.wireless.alltel.com", new CarrierInfo( "AllTel", "@text.wireless.alltel.com" ) );
        carriers.Add( "myboostmobile.com", new CarrierInfo( "Boost Mobile", "@myboostmobile.com" ) );
        carriers.Add( "email.uscc.net", new CarrierInfo( "US Cellular", "@email.uscc.net" ) );
      }
    }
  }
}
