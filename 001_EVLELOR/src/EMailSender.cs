/*
 * Sends one message to a list of recipients over SMTP, using settings held in fields that the
 * constructor or the properties fill in. Callers add recipients with AddToAddress and then call
 * SendMails; the recipient list is kept between sends until ClearToAddresses empties it. SendMails
 * builds a new SmtpClient and MailMessage on each attempt. It retries up to five times on
 * SmtpException and stops on any other exception, returning success as a bool and leaving the
 * error text in LastError. When SkipCertificationError is set, the process-wide certificate
 * validation callback is swapped for the send and then restored.
 */
using System;
using System.Collections.Generic;
using System.Net.Mail;
using System.Net;
using System.Threading;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;

public class EMailSender
{
  string LBR = Environment.NewLine;

  /// <summary>
  /// Cleared at the start of each SendMails and overwritten by every failed attempt, so a send that
  /// succeeds on a retry still leaves the earlier attempt's message here.
  /// </summary>
  string _LastError;
  public string LastError
  {
    get { return _LastError; }
  }

  string _SMTP_Server;
  public string SMTP_Server
  {
    get { return _SMTP_Server; }    
    set
    {
      if (_SMTP_Server != value)
      {
        _SMTP_Server = value;
      }
    }
  }

  int _SMTP_Port = 25;
  public int SMTP_Port
  {
    get { return _SMTP_Port; }
    set
    {
      if (_SMTP_Port != value)
      {
        _SMTP_Port = value;
      }
    }
  }

  bool _UseSSL = true;
  public bool UseSSL
  {
    get { return _UseSSL; }
    set
    {
      if (_UseSSL != value)
      {
        _UseSSL = value;
      }
    }
  }

  int _SMTP_Timeout = 100;
  public int SMTP_Timeout
  {
    get { return _SMTP_Timeout; }
    set
    {
      if (_SMTP_Timeout != value)
      {
        _SMTP_Timeout = value;
      }
    }
  }

  string _Sender_Account = "";
  public string Sender_Account
  {
    get { return _Sender_Account; }
    set
    {
      if (_Sender_Account != value)
      {
        _Sender_Account = value;
      }
    }
  }

  string _Sender_Psw = "";
  public string Sender_Psw
  {
    get { return _Sender_Psw; }
    set
    {
      if (_Sender_Psw != value)
      {
        _Sender_Psw = value;
      }
    }
  }

  string _Username;
  public string Username
  {
    get { return _Username; }
    set
    {
      if (_Username != value)
      {
        _Username = value;
      }
    }
  }

  string _Password;
  public string Password
  {
    get { return _Password; }
    set
    {
      if (_Password != value)
      {
        _Password = value;
      }
    }
  }

  /// <summary>
  /// Recipients collected by AddToAddress; every send goes to all of them until ClearToAddresses is
  /// called.
  /// </summary>
  List<MailAddress> ToAddresses = new List<MailAddress>();



  public EMailSender()
  {
  }

  public EMailSender(string Server, int Port, bool UseSSL, string Username, string Password, string Sender_Account, string Sender_Psw, bool SkipCertError)
  {
    this._SMTP_Server = Server;
    this._SMTP_Port = Port;
    this._UseSSL = UseSSL;
    this._Sender_Account = Sender_Account;
    this._Sender_Psw = Sender_Psw;
    this._Username = Username;
    this._Password = Password;
    this._SkipCertificationError = SkipCertError;
  }

  bool _SkipCertificationError;
  public bool SkipCertificationError
  {
    get { return _SkipCertificationError; }
    set
    {
      if (_SkipCertificationError != value)
      {
        _SkipCertificationError = value;
      }
    }
  }

  /// <summary>
  /// Returns false and adds nothing when the MailAddress constructor rejects the address or name.
  /// </summary>
  public bool AddToAddress(string EMailAddress, string Name)
  {
    bool Ok = false;
    try
    {
      MailAddress MA = new MailAddress(EMailAddress, Name);
      ToAddresses.Add(MA);
      Ok = true;
    }
    catch  {      Ok = false;    }
    return Ok;
  }

  public void ClearToAddresses()
  {
    ToAddresses.Clear();
  }

  public bool SendMails(string Subject, string Body, bool HTMLIsBody)
  {
    bool Ok = false;
    _LastError = "";
    // ServicePointManager's callback is static and affects every connection in the process, so the
    // previous one is kept here and put back once the send loop ends.
    RemoteCertificateValidationCallback PrevCallback = ServicePointManager.ServerCertificateValidationCallback;
    if (SkipCertificationError)
      ServicePointManager.ServerCertificateValidationCallback = new RemoteCertificateValidationCallback(OurCertificateValidation);

    // If four attempts throw SmtpException and the fifth succeeds, the call waits 800 ms after
    // each of the first four failures. If all five fail, Ok stays false.
    int Attempts = 5;
    while (Attempts > 0) // try again with a delay
    {
      try
      {
        using (SmtpClient Client = new SmtpClient()
        {
          Host = _SMTP_Server,
          Port = _SMTP_Port,
          EnableSsl = _UseSSL,
          DeliveryMethod = SmtpDeliveryMethod.Network,
          UseDefaultCredentials = false,
        })
        {
        // A non-empty Username takes precedence over Sender_Account. When both are empty, an empty
        // NetworkCredential is used.
        if (String.IsNullOrEmpty(_Username) && String.IsNullOrEmpty(_Sender_Account))
          Client.Credentials = new NetworkCredential();
        else
        {
          if (!String.IsNullOrEmpty(_Username))
            Client.Credentials = new NetworkCredential(_Username, _Password);
          else
            if (!String.IsNullOrEmpty(_Sender_Account))
              Client.Credentials = new NetworkCredential(_Sender_Account, _Sender_Psw);
        }


        using (var Message = new MailMessage())
        {
          Message.IsBodyHtml = HTMLIsBody;
          Message.Subject = Subject;
          Message.Body = Body;
          // The sender address is always Sender_Account. If it is empty or malformed, MailAddress
          // throws, and the general catch ends the loop without retrying.
          Message.From = new MailAddress(_Sender_Account);
          foreach (MailAddress M in ToAddresses)
          {
            Message.To.Add(M); 
            // With three recipients, these pauses and the one below add 600 ms to each attempt.
            System.Threading.Thread.Sleep(100);
          }
          System.Threading.Thread.Sleep(300);
          Client.Send(Message);  
          Ok = true;
          // Setting Attempts to zero is what exits the retry loop after a successful send.
          Attempts = 0;
        }        
        }
      }
      catch (SmtpException SEx)
      {
        Attempts--;
        _LastError = SEx.Message;
        if (SEx.InnerException != null)
          _LastError += LBR + SEx.InnerException.Message;
        if (Attempts > 0) Thread.Sleep(800); // add Delay, so try at next time
      }
      catch (Exception Ex)
      {
        // Any exception other than SmtpException ends the retries immediately.
        Attempts = 0;
        _LastError = Ex.Message;
        if (Ex.InnerException != null)
          _LastError += LBR + Ex.InnerException.Message;
      }
    }
    if (SkipCertificationError)
      ServicePointManager.ServerCertificateValidationCallback = PrevCallback;
    return Ok;
  }

  /// <summary>
  /// An address counts as valid exactly when the MailAddress constructor accepts it, so null and
  /// empty strings return false.
  /// </summary>
  public static bool IsValidEMailAddress(string EmailAddress)
  {
    try
    {
      var addr = new MailAddress(EmailAddress);
      return true;
    }
    catch
    {
      return false;
    }
  }

  private static bool OurCertificateValidation(object s, X509Certificate certificate, X509Chain chain, SslPolicyErrors sslPolicyErrors)
  {
    return true;
  }





}
