using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using GalveLor;

namespace GARROLIA_Term.Common
{
    /// <summary>How the face terminal identified the person of a login event.</summary>
    public enum iFaceLoginType { Unknown = 0, Face = 1, Card = 2, Password = 3, FingerPrint = 4 }

    /// <summary>A user of the face terminal: its ID (the owner's OID), name, admin flag and whether a face is enrolled.</summary>
    public class ZKTech_User
    {
        public int UserID { get; private set; }
        public string Name { get; set; } = "";
        public bool IsAdmin { get; private set; }
        public bool HasFaceTemplate { get; set; }

        public ZKTech_User(int UserID)
        {
            this.UserID = UserID;
        }

        public void SetAdmin()
        {
            IsAdmin = true;
        }
    }

    /// <summary>
    /// The face-recognition terminal on the network (the FACERECOG IP address and port). The device's own protocol
    /// (its maker's SDK) is not known, so this class assumes one: text lines over one TCP connection. It sends
    /// "GET uid", "SET uid admin(0/1) name", "DEL uid" and reads one answer line for each ("USER uid admin
    /// face(0/1) name", "OK", "ERR ..."); it takes "LOGIN uid type yyyyMMddHHmmss" as the device identifying someone
    /// and "CARD id" as a card shown to it, raised as OnLogin / OnCardRead. A device that speaks otherwise is not
    /// understood.
    /// </summary>
    public class ZKTech_Face
    {
        public delegate void LoginHandler(int UserID, DateTime LoginDate, iFaceLoginType LoginType);
        public delegate void CardReadHandler(string CardID);

        public event LoginHandler OnLogin;
        public event CardReadHandler OnCardRead;

        private readonly object sync = new object();
        private TcpClient client;
        private StreamWriter writer;
        private Thread reader;
        private readonly Queue<string> answers = new Queue<string>();
        private readonly AutoResetEvent answered = new AutoResetEvent(false);

        public string IPAddress { get; private set; }
        public int Port { get; private set; }

        public bool Connected
        {
            get { return client != null && client.Connected; }
        }

        public ZKTech_Face(string IPAddress, int Port)
        {
            this.IPAddress = IPAddress;
            this.Port = Port;
        }

        public bool Connect()
        {
            Disconnect();
            try
            {
                client = new TcpClient();
                IAsyncResult ar = client.BeginConnect(IPAddress, Port, null, null);
                if (!ar.AsyncWaitHandle.WaitOne(3000) || !client.Connected)
                {
                    Disconnect();
                    return false;
                }
                client.EndConnect(ar);
                NetworkStream stream = client.GetStream();
                writer = new StreamWriter(stream, new UTF8Encoding(false)) { AutoFlush = true, NewLine = "\n" };
                StreamReader sr = new StreamReader(stream, Encoding.UTF8);
                reader = new Thread(() => ReadLoop(sr)) { IsBackground = true, Name = "ZKTech_Face" };
                reader.Start();
                return true;
            }
            catch (Exception ex)
            {
                TraceLog.Log.Error("ZKTech_Face.Connect " + IPAddress + ":" + Port + ": " + ex.Message);
                Disconnect();
                return false;
            }
        }

        public void Disconnect()
        {
            if (client != null)
            {
                client.Close();
                client = null;
            }
            writer = null;
        }

        private void ReadLoop(StreamReader sr)
        {
            try
            {
                string line;
                while ((line = sr.ReadLine()) != null)
                {
                    string[] p = line.Split(new[] { ' ' }, 4);
                    if (p[0] == "LOGIN" && p.Length >= 3)
                    {
                        int uid;
                        int type;
                        DateTime date = DateTime.Now;
                        if (!int.TryParse(p[1], out uid)) continue;
                        int.TryParse(p[2], out type);
                        if (p.Length >= 4) DateTime.TryParseExact(p[3], "yyyyMMddHHmmss", null, System.Globalization.DateTimeStyles.None, out date);
                        OnLogin?.Invoke(uid, date, (iFaceLoginType)type);
                    }
                    else if (p[0] == "CARD" && p.Length >= 2)
                    {
                        OnCardRead?.Invoke(p[1]);
                    }
                    else
                    {
                        lock (answers) answers.Enqueue(line);
                        answered.Set();
                    }
                }
            }
            catch (Exception ex)
            {
                TraceLog.Log.Error("ZKTech_Face read: " + ex.Message);
            }
        }

        /// <summary>Sends one command and waits (5 s) for its answer line; null when the device is not connected or silent.</summary>
        private string Request(string command)
        {
            lock (sync)
            {
                if (writer == null || !Connected) return null;
                lock (answers) answers.Clear();
                try
                {
                    writer.WriteLine(command);
                }
                catch (Exception ex)
                {
                    TraceLog.Log.Error("ZKTech_Face send: " + ex.Message);
                    return null;
                }
                if (!answered.WaitOne(5000)) return null;
                lock (answers) return answers.Count > 0 ? answers.Dequeue() : null;
            }
        }

        /// <summary>The device's user of the ID; null if it has none.</summary>
        public ZKTech_User GetUser(int UserID)
        {
            string a = Request("GET " + UserID);
            if (a == null || !a.StartsWith("USER ")) return null;
            string[] p = a.Split(new[] { ' ' }, 5);
            if (p.Length < 4) return null;
            ZKTech_User u = new ZKTech_User(UserID) { Name = p.Length > 4 ? p[4] : "", HasFaceTemplate = p[3] == "1" };
            if (p[2] == "1") u.SetAdmin();
            return u;
        }

        public bool SetUser(ZKTech_User User)
        {
            return Request("SET " + User.UserID + " " + (User.IsAdmin ? "1" : "0") + " " + (User.Name ?? "").Replace('\n', ' ')) == "OK";
        }

        public bool DelUser(int UserID)
        {
            return Request("DEL " + UserID) == "OK";
        }

        /// <summary>Whether the device has a face enrolled for the user (then the login waits for the face).</summary>
        public bool HasUserFaceTemplate(int UserID)
        {
            ZKTech_User u = GetUser(UserID);
            return u != null && u.HasFaceTemplate;
        }
    }
}
