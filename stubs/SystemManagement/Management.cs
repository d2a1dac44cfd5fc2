// Stand-in for System.Management (WMI) for LENEL OnGuard under Mono, whose System.Management only throws.
// Holds just the classes and members 004_GARROLIALENEL uses; ManagementObjectSearcher answers a WQL
// "SELECT ... FROM <class> [WHERE ...]" from the data file OnGuardData reads.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace System.Management
{
    public enum ImpersonationLevel { Default, Anonymous, Identify, Impersonate, Delegate }

    public enum AuthenticationLevel { Default, None, Connect, Call, Packet, PacketIntegrity, PacketPrivacy, Unchanged = -1 }

    public class ManagementNamedValueCollection
    {
    }

    public abstract class ManagementOptions
    {
        public static readonly TimeSpan InfiniteTimeout = TimeSpan.MaxValue;
        public ManagementNamedValueCollection Context { get; set; }
        public TimeSpan Timeout { get; set; } = InfiniteTimeout;
    }

    public class ConnectionOptions : ManagementOptions
    {
        public ImpersonationLevel Impersonation { get; set; }
        public AuthenticationLevel Authentication { get; set; }
        public bool EnablePrivileges { get; set; }
        public string Username { get; set; }
        public string Password { get; set; }
        public string Authority { get; set; }
    }

    public class EnumerationOptions : ManagementOptions
    {
        public int BlockSize { get; set; } = 1;
        public bool ReturnImmediately { get; set; } = true;
        public bool DirectRead { get; set; }
        public bool Rewindable { get; set; } = true;
        public bool EnsureLocatable { get; set; }
        public bool EnumerateDeep { get; set; }
        public bool PrototypeOnly { get; set; }
        public bool UseAmendedQualifiers { get; set; }
    }

    public class ManagementScope
    {
        public ManagementScope(string path, ConnectionOptions options)
        {
            Path = path;
            Options = options;
        }

        public string Path { get; }
        public ConnectionOptions Options { get; }
        public bool IsConnected { get; private set; }

        /// <summary>Fails as WMI does when the server can't be reached: here, when the data file is missing.</summary>
        public void Connect()
        {
            if (!System.IO.File.Exists(OnGuardData.FilePath))
                throw new COMException("The RPC server is unavailable. (no OnGuard data file " + OnGuardData.FilePath + ")", unchecked((int)0x800706BA));
            IsConnected = true;
        }
    }

    public class ObjectQuery
    {
        public ObjectQuery(string query)
        {
            QueryString = query;
        }

        public string QueryString { get; set; }
    }

    public class ManagementBaseObject
    {
        private readonly Dictionary<string, object> properties;

        internal ManagementBaseObject(Dictionary<string, object> properties)
        {
            this.properties = new Dictionary<string, object>(properties, StringComparer.OrdinalIgnoreCase);
        }

        public object this[string propertyName]
        {
            get
            {
                object value;
                if (!properties.TryGetValue(propertyName, out value))
                    throw new ManagementException("Not found");
                return value;
            }
        }
    }

    public class ManagementObject : ManagementBaseObject
    {
        internal ManagementObject(Dictionary<string, object> properties) : base(properties)
        {
        }
    }

    public class ManagementException : SystemException
    {
        public ManagementException(string message) : base(message)
        {
        }
    }

    public class ManagementObjectCollection : IEnumerable, IDisposable
    {
        private readonly List<ManagementObject> items;

        internal ManagementObjectCollection(List<ManagementObject> items)
        {
            this.items = items;
        }

        public int Count => items.Count;

        public ManagementObjectEnumerator GetEnumerator() => new ManagementObjectEnumerator(items);

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();

        public void Dispose()
        {
        }

        public class ManagementObjectEnumerator : IEnumerator, IDisposable
        {
            private readonly List<ManagementObject> items;
            private int index = -1;

            internal ManagementObjectEnumerator(List<ManagementObject> items)
            {
                this.items = items;
            }

            public ManagementBaseObject Current => items[index];

            object IEnumerator.Current => Current;

            public bool MoveNext() => ++index < items.Count;

            public void Reset() => index = -1;

            public void Dispose()
            {
            }
        }
    }

    public class ManagementObjectSearcher
    {
        private readonly ManagementScope scope;
        private readonly ObjectQuery query;

        public ManagementObjectSearcher(ManagementScope scope, ObjectQuery query, EnumerationOptions options)
        {
            this.scope = scope;
            this.query = query;
        }

        public ManagementObjectCollection Get()
        {
            if (scope != null && !scope.IsConnected)
                scope.Connect();
            return new ManagementObjectCollection(OnGuardData.Select(query.QueryString));
        }
    }

    /// <summary>Declared by the import, never started here (OnGuard event subscriptions are not used).</summary>
    public class ManagementEventWatcher
    {
    }

    public static class ManagementDateTimeConverter
    {
        /// <summary>DMTF form yyyymmddHHMMSS.mmmmmmsUUU (local time, offset in minutes).</summary>
        public static string ToDmtfDateTime(DateTime date)
        {
            int offset = (int)TimeZoneInfo.Local.GetUtcOffset(date).TotalMinutes;
            return date.ToString("yyyyMMddHHmmss.ffffff") + (offset < 0 ? "-" : "+") + Math.Abs(offset).ToString("000");
        }
    }
}
