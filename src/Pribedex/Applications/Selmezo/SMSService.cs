/*
 * Sends text, voice and email messages and checks an account balance by posting URL-encoded form
 * bodies over HTTPS to a messaging web service, then turning its plain-text reply into display
 * text through ParseResponse. Each send method first calls SendActivation if ProgramSettings
 * records the account as not yet activated, and stores that call's result back into the setting.
 * Credentials come from Utilities, and every field value is URL-encoded before the form string is
 * built, which keeps the body ASCII so it can be written with ASCII encoding. Success is judged on
 * the raw reply before parsing, and any exception is logged through ErrorHandler and rethrown.
 */
using System;
using System.Web;
using System.Net;
using System.Text;
using System.IO;
using System.Collections.Generic;

namespace Pribedex.Applications.Selmezo
{
  public class SMSService
  {
    /// <summary>
    /// Returns the current balance of the specified account credentials.
    /// </summary>
    /// <param name="username">The username of the account to be checked.</param>
    /// <param name="password">The password of the account to be checked.</param>
    public static string GetAccountBalance(string username, string password)
    {
      // Starts with a fallback text, but on the normal path ParseResponse's result replaces it,
      // and on failure the exception propagates instead, so the fallback is not returned on error.
      string result = "0 message credits";
      try
      {
        string username_s = HttpUtility.UrlEncode(username);
        string password_s = HttpUtility.UrlEncode(password);

        // Encoding each value keeps separators inside credentials from splitting fields; for
        // example a user name a&b is sent as username=a%26b.
        string body = "username=" + username_s + "&password=" + password_s;

        HttpWebRequest req = Utilities.CreateWebRequest( "https://www.smsmatrix.com/balance", "POST", "application/x-www-form-urlencoded", body );

        // The body must be written to the request stream before GetResponse below, which sends the
        // request and waits for the reply.
        using (StreamWriter stOut = new StreamWriter(req.GetRequestStream(), System.Text.Encoding.ASCII))
        {
          stOut.Write( body );
          stOut.Close();
        }

        using (StreamReader stIn = new StreamReader(req.GetResponse().GetResponseStream()))
        {
          // The caller receives the text after the first '=' in the reply, or a localized message
          // for a recognized error code, rather than the raw reply.
          result = ParseResponse( stIn.ReadToEnd() );
          stIn.Close();
        }
      }
      catch (Exception e)
      {
        // Logs the failure and rethrows it, so callers see the exception instead of a result.
        ErrorHandler.StackError(e);
        throw e;
      }

      return result;

    }

    /// <summary>
    /// Posts a text-to-speech call request for one phone number and returns true when the raw reply
    /// contains no "ERROR"; response receives the parsed reply. Unlike SendTextMessage, it does not
    /// check the stored SMS settings for empty values before sending.
    /// </summary>
    public static bool SendVoiceMessage(string body, string phoneNumber, out string response)
    {
      bool result = false;
      try
      {
        // Activation is tried before each send until one attempt succeeds; a reply containing
        // ERROR leaves the flag false, so the next send tries again, and a network failure there
        // throws before the message is sent.
        if (!ProgramSettings.SMSAccountActivated)
        {
          ProgramSettings.SMSAccountActivated = SendActivation();
        }

        string username = "";
        string password = "";
        // Strips +, -, parentheses and spaces, so '+1 (555) 123-4567' becomes '15551234567'; any
        // other characters, such as dots, are kept.
        string phone = phoneNumber.Replace("+", "").Replace("-", "").Replace("(", "").Replace(")", "").Replace(" ", "");
        Utilities.GetSmsVoiceServiceCredentials( ref username, ref password );
        string username_s = HttpUtility.UrlEncode( username );
        string password_s = HttpUtility.UrlEncode( password );
        string phone_s = HttpUtility.UrlEncode( phone );
        // Appends an SSML-style break tag so the spoken text ends with a three-second pause; the
        // tag is URL-encoded together with the body.
        string body_s = HttpUtility.UrlEncode( body + "<break time='3s' />" );
        // Maps the TTS language setting: 'French' gives fr, 'Spanish' gives es, and any other
        // value, including null, falls back to us.
        string language = "us";
        if (ProgramSettings.TTSLanguage == "French")
        {
          language = "fr";
        }
        else if (ProgramSettings.TTSLanguage == "Spanish")
        {
          language = "es";
        }
        string gender = "female";
        if(!ProgramSettings.TTSIsFemale)
        {
          gender = "male";
        }

        string body_post = "username=" + username_s + "&password=" + password_s + "&phone=" + phone_s +
          "&language=" + language + "&gender=" + gender + "&repeat=1&txt=" + body_s;

        HttpWebRequest req = Utilities.CreateWebRequest( "https://www.smsmatrix.com/matrix_tts", "POST", "application/x-www-form-urlencoded", body_post );

        using (StreamWriter stOut = new StreamWriter( req.GetRequestStream(), System.Text.Encoding.ASCII ))
        {
          stOut.Write( body_post );
          stOut.Close();
        }

        using (StreamReader stIn = new StreamReader( req.GetResponse().GetResponseStream() ))
        {
          response = stIn.ReadToEnd();
          // The check is case-sensitive and looks anywhere in the raw reply; it runs before
          // ParseResponse replaces the reply with display text.
          if (!response.Contains( "ERROR" ))
          {
            result = true;
          }
          response = ParseResponse( response );
          stIn.Close();
        }
      }
      catch (Exception e)
      {
        ErrorHandler.StackError(e);
        throw e;
      }

      return result;

    }

    /// <summary>
    /// Sends one text to several numbers in a single request, with the cleaned numbers joined by
    /// commas into one phone field.
    /// </summary>
    public static bool SendTextMessage(string body, List<string> phoneNumbers, out string response)
    {
      bool result = false;
      try
      {
        // Returns false with a localized message, before any activation or network call, when
        // either stored SMS setting is empty.
        if (ProgramSettings.SMSEncryptedPassword.Length == 0 || ProgramSettings.SMSUsername.Length == 0)
        {
          response = SR.GetString( "ACCOUNT_SETTINGS_NOT_SPECIFIED" );
          return false;
        }

        if (!ProgramSettings.SMSAccountActivated)
        {
          ProgramSettings.SMSAccountActivated = SendActivation();
        }

        string phones = "";
        // Example: '+1-555' and '(555) 2' build '1555,5552,', and the trailing comma is trimmed
        // below; an empty list leaves phones empty and the request is still sent.
        foreach (string phone in phoneNumbers)
        {
          string phonenum = phone.Replace( "+", "" ).Replace( "-", "" ).Replace( "(", "" ).Replace( ")", "" ).Replace( " ", "" );
          phones += phonenum + ",";
        }

        if (phones.EndsWith(","))
        {
          phones = phones.Substring(0, phones.Length - 1);
        }

        string username = "";
        string password = "";
        Utilities.GetSmsVoiceServiceCredentials(ref username, ref password);
        // A balance request runs first with the same credentials; if it throws, no message is
        // sent.
        GetAccountBalance(username, password);
        string username_s = HttpUtility.UrlEncode( username );
        string password_s = HttpUtility.UrlEncode( password );
        string phones_s = HttpUtility.UrlEncode(phones);
        string body_s = HttpUtility.UrlEncode(body);

        string body_post = "username=" + username_s + "&password=" + password_s + "&phone=" + phones_s +
          "&txt=" + body_s;

        HttpWebRequest req = Utilities.CreateWebRequest( "https://www.smsmatrix.com/matrix", "POST", "application/x-www-form-urlencoded", body_post );

        using (StreamWriter stOut = new StreamWriter( req.GetRequestStream(), System.Text.Encoding.ASCII ))
        {
          stOut.Write( body_post );
          stOut.Close();
        }

        using (StreamReader stIn = new StreamReader( req.GetResponse().GetResponseStream() ))
        {
          response = stIn.ReadToEnd();
          // Same rule as the voice path: true only when the raw reply has no "ERROR".
          if (!response.Contains( "ERROR" ))
          {
            result = true;
          }
          response = ParseResponse( response );
          stIn.Close();
        }
      }
      catch (Exception e)
      {
        ErrorHandler.StackError(e);
        throw e;
      }

      return result;
    }

    /// <summary>
    /// Sends an email through the same endpoint as text messages, putting the comma-joined
    /// addresses in the phone field and adding a subject field. It posts with the email credentials
    /// from Utilities, while SendActivation still uses the SMS/voice credentials.
    /// </summary>
    public static bool SendEmail(string subject, string body, List<string> emailAddresses, out string response)
    {
      bool result = false;
      try
      {
        if (!ProgramSettings.SMSAccountActivated)
        {
          ProgramSettings.SMSAccountActivated = SendActivation();
        }

        string email = "";
        // Addresses are joined as given, without trimming or checking; an empty list yields an
        // empty field.
        foreach (string add in emailAddresses)
        {
          email += add + ",";
        }

        if (email.EndsWith(","))
        {
          email = email.Substring(0, email.Length - 1);
        }

        string username = "";
        string password = "";
        Utilities.GetEmailCredentials(ref username, ref password);
        GetAccountBalance(username, password);
        string username_s = HttpUtility.UrlEncode(username);
        string password_s = HttpUtility.UrlEncode(password);
        string email_s = HttpUtility.UrlEncode(email);
        string body_s = HttpUtility.UrlEncode(body);
        string subject_s = HttpUtility.UrlEncode(subject);

        string body_post = "username=" + username_s + "&password=" + password_s + "&phone=" + email_s +
          "&subject=" + subject_s + "&txt=" + body_s;

        HttpWebRequest req = Utilities.CreateWebRequest("https://www.smsmatrix.com/matrix", "POST", "application/x-www-form-urlencoded", body_post);

        using (StreamWriter stOut = new StreamWriter(req.GetRequestStream(), System.Text.Encoding.ASCII))
        {
          stOut.Write(body_post);
          stOut.Close();
        }

        using (StreamReader stIn = new StreamReader(req.GetResponse().GetResponseStream()))
        {
          response = stIn.ReadToEnd();
          if (!response.Contains("ERROR"))
          {
            result = true;
          }
          response = ParseResponse(response);
          stIn.Close();
        }
      }
      catch (Exception e)
      {
        ErrorHandler.StackError(e);
        throw e;
      }

      return result;
    }

    /// <summary>
    /// Posts a fixed activation message and subject to a fixed address using the SMS/voice
    /// credentials, and returns true when the raw reply has no "ERROR". The parsed reply text is
    /// not returned, so callers only learn the bool.
    /// </summary>
    private static bool SendActivation()
    {
      bool result = false;

      try
      {
        string username = "";
        string password = "";
        Utilities.GetSmsVoiceServiceCredentials(ref username, ref password);
        string username_s = HttpUtility.UrlEncode(username);
        string password_s = HttpUtility.UrlEncode(password);
        string email_s = HttpUtility.UrlEncode("smsaccounts@calendar-app.example");
        string body_s = HttpUtility.UrlEncode("This message is for account activation only. It is only sent once and no personal data is included.");
        string subject_s = HttpUtility.UrlEncode("Account Activation");

        string body_post = "username=" + username_s + "&password=" + password_s + "&phone=" + email_s +
          "&subject=" + subject_s + "&txt=" + body_s;

        HttpWebRequest req = Utilities.CreateWebRequest("https://www.smsmatrix.com/matrix", "POST", "application/x-www-form-urlencoded", body_post);

        using (StreamWriter stOut = new StreamWriter(req.GetRequestStream(), System.Text.Encoding.ASCII))
        {
          stOut.Write(body_post);
          stOut.Close();
        }

        using (StreamReader stIn = new StreamReader(req.GetResponse().GetResponseStream()))
        {
          string response = stIn.ReadToEnd();
          if (!response.Contains("ERROR"))
          {
            result = true;
          }
          ParseResponse(response);
          stIn.Close();
        }
      }
      catch (Exception e)
      {
        ErrorHandler.StackError(e);
        throw(e);
      }

      return result;
    }

    /// <summary>
    /// Returns the localized UNKNOWN text when the reply has no '='. Otherwise it takes everything
    /// after the first '=' and, if that contains one of the listed ERROR or STATUSCODE codes,
    /// returns the matching localized message, checking codes in the order shown; unmatched text is
    /// returned as is. Example: 'BALANCE=42' gives '42', and 'RESULT=ERROR 503' gives the
    /// insufficient-balance message.
    /// </summary>
    private static string ParseResponse(string response)
    {
      string result = SR.GetString("UNKNOWN");

      try
      {
        if (response.Contains( "=" ))
        {
          // Because the reply is cut after the first '=', a STATUSCODE=NNN form only matches when
          // an earlier '=' precedes it, as in 'A=1 STATUSCODE=503'.
          result = response.Substring( response.IndexOf( "=" ) + 1 );

          if (result.Contains( "ERROR 404" ) || result.Contains( "STATUSCODE=404" ))
          {
            result = SR.GetString("THE_SPECIFIED_USER_ACCOUNT_DOES_NOT_EXIST");
          }
          else if (result.Contains( "ERROR 500" ) || result.Contains( "STATUSCODE=500" ))
          {
            result = SR.GetString("UNKNOWN_ERROR");
          }
          else if (result.Contains( "ERROR 502" ) || result.Contains( "STATUSCODE=502" ))
          {
            result = SR.GetString("THE_SPECIFIED_PHONE_NUMBER_IS_IN_A_DO_NOT_CALL_DATABASE");
          }
          else if (result.Contains( "ERROR 503" ) || result.Contains( "STATUSCODE=503" ))
          {
            result = SR.GetString("INSUFFICIENT_ACCOUNT_BALANCE_PLEASE_PURCHASE_MORE_CREDITS_AND_TRY_AGAIN");
          }
          else if (result.Contains( "ERROR 504" ) || result.Contains( "STATUSCODE=504" ))
          {
            result = SR.GetString("DATABASE_ERROR");
          }
          else if (result.Contains( "ERROR 505" ) || result.Contains( "STATUSCODE=505" ))
          {
            result = SR.GetString("THE_SPECIFIED_USER_NAME_WAS_NOT_FOUND_OR_THE_PASSWORD_IS_INCORRECT");
          }
          else if (result.Contains( "ERROR 506" ) || result.Contains( "STATUSCODE=506" ))
          {
            result = SR.GetString("YOUR_ACCOUNT_IS_NOT_ACTIVE");
          }
          else if (result.Contains( "ERROR 510" ) || result.Contains( "STATUSCODE=510" ))
          {
            result = SR.GetString("INVALID_USERNAME");
          }
          else if (result.Contains( "ERROR 511" ) || result.Contains( "STATUSCODE=511" ))
          {
            result = SR.GetString("THE_TEXT_MESSAGE_IS_INVALID_AND_CANNOT_BE_TRANSMITTED");
          }
          else if (result.Contains( "ERROR 512" ) || result.Contains( "STATUSCODE=512" ))
          {
            result = SR.GetString("YOUR_PASSWORD_IS_INCORRECT");
          }
          else if (result.Contains( "ERROR 513" ) || result.Contains( "STATUSCODE=513" ))
          {
            result = SR.GetString("INVALID_PHONE_NUMBER");
          }
          else if (result.Contains( "ERROR 514" ) || result.Contains( "STATUSCODE=514" ))
          {
            result = SR.GetString("NO_VOICE_FILE_WAS_PROVIDED");
          }
          else if (result.Contains( "ERROR 520" ) || result.Contains( "STATUSCODE=520" ))
          {
            result = SR.GetString("ERROR_PARSING_XML");
          }
        }
      }
      catch (Exception e)
      {
        ErrorHandler.StackError(e);
        throw(e);
      }

      return result;
    }

  }
}
