/*
 * Sends one message at a time over SMTP to a list of recipients built up beforehand. Connection
 * and account settings live in fields set through the properties or the seven-argument
 * constructor. AddToAddress fills the recipient list, which stays in place across sends until
 * ClearToAddresses empties it. SendMails chooses credentials, builds the message with the sender
 * account as From, and reports failure by returning false and filling LastError instead of
 * throwing. IsValidEMailAddress applies the same MailAddress parsing as AddToAddress without
 * touching any state.
 */
using System;
using System.Collections.Generic;
using System.Net.Mail;
using System.Net;

namespace GARROLIA_LENEL
{
    public class EMailSender
    {
        /// <summary>
        /// Set to an empty string at the start of every SendMails call and, on failure, to the
        /// exception message followed by the inner exception message on a new line; null until the
        /// first send.
        /// </summary>
        private string _LastError;
        /// <summary>
        /// E-mailek küldése során keletkezett utolsó hiba kiírására.
        /// </summary>
        public string LastError
        {
            get { return _LastError; }
        }

        private string _SMTP_Server;
        /// <summary>
        /// SMTP-szerver neve
        /// </summary>
        public string SMTP_Server
        {
            get 
            {
                return _SMTP_Server;
            }
            set
            {
                if (_SMTP_Server != value)
                    _SMTP_Server = value;
            }
        }

        /// <summary>
        /// This default, like the SSL default, only survives with the parameterless constructor;
        /// the full constructor overwrites both port and SSL.
        /// </summary>
        private int _SMTP_Port = 25;
        /// <summary>
        /// SMTP-szerver portja, alapból 25
        /// </summary>
        public int SMTP_Port
        {
            get
            {
                return _SMTP_Port;
            }
            set
            {
                if (_SMTP_Port != value)
                    _SMTP_Port = value;
            }
        }

        private bool _UseSSL = true;
        /// <summary>
        /// SSL használatának jelzésére, alapból true
        /// </summary>
        public bool UseSSL
        {
            get
            {
                return _UseSSL;
            }
            set
            {
                if (_UseSSL != value)
                    _UseSSL = value;
            }
        }

        private int _SMTP_Timeout = 100;
        /// <summary>
        /// SMTP-szerverhez kapcsolódási limit
        /// </summary>
        public int SMTP_Timeout
        {
            get
            {
                return _SMTP_Timeout;
            }
            set
            {
                if (_SMTP_Timeout != value)
                    _SMTP_Timeout = value;
            }
        }

        /// <summary>
        /// Used twice in SendMails: as the From address and as the login when Username is empty.
        /// Left at its empty default, building the From address throws, so SendMails returns false
        /// with the error in LastError.
        /// </summary>
        private string _Sender_Account = "";
        /// <summary>
        /// A feladó email fiókjának neve
        /// </summary>
        public string Sender_Account
        {
            get
            {
                return _Sender_Account;
            }
            set
            {
                if (_Sender_Account != value)
                    _Sender_Account = value;
            }
        }

        private string _Sender_Psw = "";
        /// <summary>
        /// A feladó email fiókjához tartozó jelszó
        /// </summary>
        public string Sender_Psw
        {
            get
            {
                return _Sender_Psw;
            }
            set
            {
                if (_Sender_Psw != value)
                    _Sender_Psw = value;
            }
        }

        /// <summary>
        /// When not null or empty, this login and Password take precedence over Sender_Account and
        /// Sender_Psw for authentication, while the From address still comes from Sender_Account.
        /// </summary>
        private string _Username;
        /// <summary>
        /// A felhasználónév ha van, ha nincs akkor a Sender_Account lesz ezen a fiókon beléptetve
        /// </summary>
        public string Username
        {
            get
            {
                return _Username;
            }
            set
            {
                if (_Username != value)
                    _Username = value;
            }
        }

        private string _Password;
        /// <summary>
        /// A felhasználó ehhez a felhasználónévhez tartozó jelszava
        /// </summary>
        public string Password
        {
            get
            {
                return _Password;
            }
            set
            {
                if (_Password != value)
                    _Password = value;
            }
        }

        public EMailSender()
        {

        }

        private string LBR = Environment.NewLine;

        /// <summary>
        /// Sets everything but the timeout, which keeps its default of 100.
        /// </summary>
        public EMailSender(string Server, int Port, bool UseSSL, string Username, string Password, string Sender_Account, string Sender_Psw)
        {
            _SMTP_Server = Server;
            _SMTP_Port = Port;
            _UseSSL = UseSSL;

            _Sender_Account = Sender_Account;
            _Sender_Psw = Sender_Psw;

            _Username = Username;
            _Password = Password;
        }

        /// <summary>
        /// Recipients shared by every SendMails call; entries are removed only by ClearToAddresses,
        /// and the same address may be added more than once.
        /// </summary>
        private List<MailAddress> ToAddresses = new List<MailAddress>();

        /// <summary>
        /// Címzett hozzáadása a kiküldendő levelekhez
        /// </summary>
        /// <returns></returns>
        public bool AddToAddress(string EMailAddress, string Name)
        {
            bool retVal = false;

            try
            {

                // MailAddress throws on a null, empty or malformed address, so the catch returns
                // false and the list is left unchanged.
                MailAddress ToAddress = new MailAddress(EMailAddress, Name);

                ToAddresses.Add(ToAddress);
                retVal = true;
            }
            catch
            {
                retVal = false;
            }

            return retVal;
        }

        public void ClearToAddresses()
        {
            ToAddresses.Clear();
        }

        /// <summary>
        /// Levelek kiküldése 
        /// </summary>
        /// <param name="Subject">Az üzenet tárgya</param>
        /// <param name="Body">Az üzenet szövege</param>
        /// <param name="HTMLIsBody">HTML vagy sima szöveges az üzenet</param>
        /// <returns></returns>
        public bool SendMails(string Subject, string Body, bool HTMLIsBody)
        {
            bool retVal = false;
            _LastError = "";

            try
            {
                // A new client is created and disposed for each call, so settings changed through
                // the properties take effect on the next send.
                using (SmtpClient Sender = new SmtpClient())
                {

                Sender.Host = _SMTP_Server;
                Sender.Port = _SMTP_Port;
                Sender.EnableSsl = _UseSSL;
                Sender.DeliveryMethod = SmtpDeliveryMethod.Network;
                Sender.UseDefaultCredentials = false;

                // Credentials are chosen in order: an empty NetworkCredential when both logins are
                // empty, Username with Password when Username is set, otherwise Sender_Account
                // with Sender_Psw; UseDefaultCredentials is false so the process identity is not
                // used.
                if ((String.IsNullOrEmpty(_Username)) && (String.IsNullOrEmpty(_Sender_Account)))
                    Sender.Credentials = new NetworkCredential();
                else if (!String.IsNullOrEmpty(_Username))
                    Sender.Credentials = new NetworkCredential(_Username, _Password);
                else
                    Sender.Credentials = new NetworkCredential(_Sender_Account, _Sender_Psw);

                using (MailMessage MailToSend = new MailMessage())
                {
                    MailToSend.IsBodyHtml = HTMLIsBody;

                    MailToSend.Subject = Subject;
                    MailToSend.Body = Body;
                    MailToSend.From = new MailAddress(_Sender_Account);
                    // With no recipients added, SmtpClient.Send throws an
                    // InvalidOperationException, which ends up in LastError.
                    foreach (var Address in ToAddresses)
                        MailToSend.To.Add(Address);

                    Sender.Send(MailToSend);

                    // Only reached when Send returns without throwing, so true means the SMTP
                    // exchange completed, not that the message was delivered.
                    retVal = true;
                }
                }
            }
            catch (Exception ex)
            {
                // Only the messages are kept, one level of inner exception deep; the stack trace
                // is dropped.
                _LastError = ex.Message;
                if (ex.InnerException != null)
                    _LastError += LBR + ex.InnerException.Message;
            }

            return retVal;
        }

        /// <summary>
        /// Levélküldéshez megadott címek helyességének vizsgálata, a levelek kiküldése előtt ellenőrizzük!
        /// </summary>
        /// <param name="EmailAddress"></param>
        /// <returns></returns>
        public static bool IsValidEMailAddress(string EmailAddress)
        {
            // Uses the same MailAddress parsing as AddToAddress, so an address that passes here is
            // accepted there too; the parsed value is discarded.
            bool retVal = false;

            try
            {
                MailAddress ema = new MailAddress(EmailAddress);
                retVal = true;
            }
            catch
            {
                retVal = false;
            }

            return retVal;
        }
    }
}
