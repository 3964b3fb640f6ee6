// Stand-in for the scale control (the ActiveX AxCasScale) and for the scale device behind it.
// There is no COM and no scale here, so this control does the scale's work in-process, with no
// sockets and no network: each scale is the folder Scales/<ip>/ under the working directory, a
// data type's records are the lines of Scales/<ip>/<dataType>.txt, and a file sent over FTP is kept
// as Scales/<ip>/<remote folder>/<file name>. Replies come as events after the call has returned,
// posted on the UI thread, as the real control's do after the network.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;

namespace AxTellaZa
{
    public enum CasInfo
    {
        CAS_ALL_CLIENT = -1,
        CAS_DEFPORT = 20304,
        CAS_DEFPORT_FTP = 21,
    }

    public class _DCasScaleEvents_RecvEventStringEvent
    {
        public int iTransType;
        public int iResult;
        public int iDataType;
        public int iScaleModel;
        public string sIP;
        public string sData;
        public short shScaleID;
    }

    public class _DCasScaleEvents_StateEventEvent
    {
        public int iState;
        public string sIP;
        public short shScaleID;
    }

    public delegate void _DCasScaleEvents_RecvEventStringEventHandler(object sender, _DCasScaleEvents_RecvEventStringEvent e);
    public delegate void _DCasScaleEvents_StateEventEventHandler(object sender, _DCasScaleEvents_StateEventEvent e);

    public class AxCasScale : Control, ISupportInitialize
    {
        static readonly int[] PluTypes = { 9, 97, 98 };
        static readonly int[] ReportTypes = { 45, 49, 211, 212, 213, 214, 215 };
        static readonly int[] ShortPageKeyTypes = { 77, 78, 187, 188 };
        static readonly int[] KeyDesignTypes = { 179, 185 };

        readonly HashSet<string> m_sessions = new HashSet<string>();
        readonly Dictionary<string, string> m_ftpSessions = new Dictionary<string, string>();

        /// <summary>
        /// OcxState is a plain property here that nothing reads, and BeginInit and EndInit do
        /// nothing; on AxHost, the base class of generated ActiveX wrappers, setting OcxState
        /// applies the control's persisted state and EndInit completes its initialization.
        /// </summary>
        public AxHost.State OcxState { get; set; }

        public event _DCasScaleEvents_RecvEventStringEventHandler RecvEventString;
        public event _DCasScaleEvents_StateEventEventHandler StateEvent;

        public void BeginInit() { }
        public void EndInit() { }

        public int ConnectionEx3(string ip, int port, short id, int model, string version, int dataType)
        {
            if (!IsIPv4(ip) || port != (int)CasInfo.CAS_DEFPORT)
                return 0;
            PostState(m_sessions.Add(ip) ? 1 : 23, ip, id);
            return 1;
        }

        public int DisconnectOneEx(string ip, short id)
        {
            m_sessions.Remove(ip);
            return 1;
        }

        public int SendDataString(string ip, short id, int model, string version, int transType, int dataType, string data)
        {
            if (!m_sessions.Contains(ip))
            {
                PostState(21, ip, id);
                return 0;
            }

            string path = RecordFile(ip, dataType);
            List<string> records = File.Exists(path) ? File.ReadAllLines(path).ToList() : new List<string>();
            string answer = "";
            int result = 1002;

            switch (transType)
            {
                case 3:
                    if (ShortPageKeyTypes.Contains(dataType) && data.Length < 144 * 6)
                    {
                        int half = data.Length / 2;
                        data = data.Substring(0, half).PadRight(72 * 6, '0') + data.Substring(half).PadRight(72 * 6, '0');
                    }
                    int keyLength = PluTypes.Contains(dataType) ? 10 : KeyDesignTypes.Contains(dataType) ? 12 : 6;
                    int at = records.FindIndex(r => Key(r, keyLength) == Key(data, keyLength));
                    if (at >= 0) records[at] = data; else records.Add(data);
                    File.WriteAllLines(path, records);
                    result = 1001;
                    break;

                case 2:
                    string found;
                    if (dataType == 61 || dataType == 62)
                        found = "CL" + model + " V1.00,1";
                    else if (PluTypes.Contains(dataType))
                        found = records.ElementAtOrDefault(Convert.ToInt32(data.Substring(0, 6)) - 1);
                    else if (ReportTypes.Contains(dataType))
                        found = records.FirstOrDefault(r => r.Length >= 8 && r.Substring(6, 2) == data.Substring(6, 2)
                            && Convert.ToInt32(r.Substring(0, 6)) >= Convert.ToInt32(data.Substring(0, 6)));
                    else
                        found = records.FirstOrDefault();
                    result = found == null ? 99 : 1001;
                    answer = found ?? "";
                    break;

                case 4:
                    if (dataType == 98)
                    {
                        string key = data.Substring(6, 4) + data.Substring(0, 6);
                        result = records.RemoveAll(r => Key(r, 10) == key) > 0 ? 1001 : 1002;
                        File.WriteAllLines(path, records);
                    }
                    else if (dataType == 30)
                    {
                        foreach (int reportType in ReportTypes)
                        {
                            string reportPath = RecordFile(ip, reportType);
                            if (File.Exists(reportPath))
                                File.WriteAllLines(reportPath, File.ReadAllLines(reportPath)
                                    .Where(r => data != "02" && (r.Length < 8 || r.Substring(6, 2) != data)));
                        }
                        result = 1001;
                    }
                    break;

                case 5:
                    File.WriteAllText(path, "");
                    PostRecv(ip, id, model, transType, dataType, 16, "");
                    result = 1001;
                    break;
            }

            PostRecv(ip, id, model, transType, dataType, result, answer);
            return 1;
        }

        public int ConnectionFTP(string ip, int port, short id, int model, string localPath, string remotePath, string user, string password)
        {
            if (!IsIPv4(ip) || port != (int)CasInfo.CAS_DEFPORT_FTP || string.IsNullOrEmpty(user))
                return 0;
            PostState(m_ftpSessions.ContainsKey(ip) ? 37 : 31, ip, id);
            m_ftpSessions[ip] = remotePath;
            return 1;
        }

        public int DisconnectionFTP(string ip, short id)
        {
            m_ftpSessions.Remove(ip);
            return 1;
        }

        public int SendFile(string ip, short id, int model, string version, int transType, int dataType, string path, string fileName)
        {
            string remotePath;
            if (!m_ftpSessions.TryGetValue(ip, out remotePath))
            {
                PostState(35, ip, id);
                return 0;
            }

            // A Windows drive path is read from the same path without the drive, under the working
            // directory.
            string localPath = path.Replace('\\', '/');
            if (localPath.Length > 2 && localPath[1] == ':')
                localPath = localPath.Substring(2).TrimStart('/');

            int result = 1012;
            if (File.Exists(localPath))
            {
                string folder = Path.Combine(ScaleFolder(ip), remotePath);
                Directory.CreateDirectory(folder);
                File.Copy(localPath, Path.Combine(folder, fileName), true);
                result = 1011;
            }
            PostRecv(ip, id, model, transType, dataType, result, "");
            return 1;
        }

        static bool IsIPv4(string ip)
        {
            IPAddress address;
            return ip != null && ip.Split('.').Length == 4 && IPAddress.TryParse(ip, out address)
                && address.AddressFamily == AddressFamily.InterNetwork;
        }

        static string Key(string record, int length)
        {
            return record.Length < length ? record : record.Substring(0, length);
        }

        static string ScaleFolder(string ip)
        {
            string folder = Path.Combine("Scales", ip);
            Directory.CreateDirectory(folder);
            return folder;
        }

        static string RecordFile(string ip, int dataType)
        {
            return Path.Combine(ScaleFolder(ip), dataType + ".txt");
        }

        void PostState(int state, string ip, short id)
        {
            var e = new _DCasScaleEvents_StateEventEvent { iState = state, sIP = ip, shScaleID = id };
            Post(delegate { if (StateEvent != null) StateEvent(this, e); });
        }

        void PostRecv(string ip, short id, int model, int transType, int dataType, int result, string data)
        {
            var e = new _DCasScaleEvents_RecvEventStringEvent
            {
                iTransType = transType, iResult = result, iDataType = dataType, iScaleModel = model,
                sIP = ip, sData = data, shScaleID = id,
            };
            Post(delegate { if (RecvEventString != null) RecvEventString(this, e); });
        }

        // An exception of a handler goes to Application.ThreadException, as from the message loop
        // on Windows; Mono would drop it with the posted call.
        void Post(MethodInvoker raise)
        {
            BeginInvoke((MethodInvoker)delegate
            {
                try { raise(); }
                catch (Exception ex) { Application.OnThreadException(ex); }
            });
        }
    }
}
