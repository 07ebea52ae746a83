/*
 * Gives process-wide static access to the hosting environment and its clock. The display and
 * environment objects come from ImplementorHelper.Get on first read and are cached in static
 * fields. The static constructor creates a SurmiseDateTime in ElapsedDateTime mode. Reading
 * DateTime or DateTimePrecision first raises DateTimeInitialize so that handlers can supply the
 * starting time and precision, and this repeats on each such read until a handler marks the
 * arguments finalized. DNS lookup, assembly loading by type and manifest resource reading are also
 * offered.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Reflection;
using System.Runtime;
using DralaTix.DateSystem;

namespace DralaTix
{
    public static class Environments
    {
        private static IDisplay _Display;
        private static IEnvironment _Environment;
        private static SurmiseDateTime _SurmiseDateTime;
        private static bool _DateTimeInitialized;
        private static CodeLanguage _CodeLanguage;

        /// <summary>
        /// 目前執行中應用程式的名稱。
        /// </summary>
        public static string Identifier
        {
            // Reading this resolves the environment through CurrentEnvironment if it has not been
            // fetched yet.
            get { return CurrentEnvironment.Identifier; }
        }

        /// <summary>
        ///「目前環境」中的「顯示器」。
        /// </summary>
        /// <remarks>「DralaTix 環境中的顯示器」是指當新程式已「安裝或載入」「當前環境」後，於「DralaTix 通稱的操作環境中的顯示器」中所「執行的部份」。</remarks>
        public static IDisplay Display
        {
            get
            {
                // Resolved once and cached. If Get returns null, the field stays null and the
                // lookup is tried again on the next read.
                if (_Display == null) { _Display = ImplementorHelper.Get<IDisplay>(false); }
                return _Display;
            }
        }

        /// <summary>
        ///「目前環境」。
        /// </summary>
        /// <remarks>「目前環境」是指當目前正在執行的程式，其所被「託管」的執行環境；否則就是指「DralaTix 通稱的操作環境」。</remarks>
        public static IEnvironment CurrentEnvironment
        {
            get
            {
                if (_Environment == null)
                {
                    _Environment = ImplementorHelper.Get<IEnvironment>(false);
                }
                return _Environment;
            }
        }

        /// <summary>
        /// 代表目前系統的日期時間精度等級。
        /// </summary>
        public static SurmiseDateTimePrecision DateTimePrecision
        {
            get
            {
                CheckDateTimeInitialized();
                return _SurmiseDateTime.Precision;
            }
            set
            {
                // The setter writes straight to _SurmiseDateTime without the initialization check,
                // which lets CheckDateTimeInitialized assign through it without re-entering
                // itself.
                _SurmiseDateTime.Precision = value;
            }
        }

        /// <summary>
        /// 當前作業環境的程式語言碼
        /// </summary>
        public static CodeLanguage CodeLanguage
        {
            get { return _CodeLanguage; }
            set { _CodeLanguage = value; }
        }

        /// <summary>
        /// 當前作業環境的日期與時間
        /// </summary>
        public static DateTime DateTime
        {
            get
            {
                CheckDateTimeInitialized();
                return _SurmiseDateTime.DateTime.Value;
            }
            set
            {
                _SurmiseDateTime.DateTime = value;
            }
        }

        /// <summary>
        /// 當前作業環境的日期與時間
        /// </summary>
        public static DateTime FullDateTime
        {
            // FullDateTime, Date and Time read _SurmiseDateTime without calling
            // CheckDateTimeInitialized, so reading them does not raise DateTimeInitialize.
            get { return _SurmiseDateTime.FullDateTime.Value; }
        }

        /// <summary>
        /// 當前作業環境的日期與時間
        /// </summary>
        public static DateTime Date
        {
            get { return _SurmiseDateTime.Date.Value; }
        }

        /// <summary>
        /// 當前作業環境的日期與時間
        /// </summary>
        public static TimeSpan Time
        {
            get { return _SurmiseDateTime.Time.Value; }
        }

        public static event DateTimeInitializeEventHandler DateTimeInitialize;

        static Environments()
        {
            Initialize();
        }

        public static void Exit()
        {
            CurrentEnvironment.Exit();
        }

        private static void Initialize()
        {
            _SurmiseDateTime = new SurmiseDateTime(SurmiseDateTimeMode.ElapsedDateTime);
            _DateTimeInitialized = false;
        }

        public static string[] GetIPAddress(string ByHostName)
        {
            string hostname = ByHostName;
            // Dns.GetHostEntry throws SocketException when the name cannot be resolved. Every
            // address in the returned list, IPv4 or IPv6, is turned into its text form in list
            // order.
            IPHostEntry host = System.Net.Dns.GetHostEntry(hostname);
            IEnumerable<string> ipaddrLinq = from x in host.AddressList select x.ToString();
            return ipaddrLinq.ToArray();
        }

        private static void CheckDateTimeInitialized()
        {
            if (_DateTimeInitialized) return;

            // The arguments start from the current value and precision. With no handler, or a
            // handler that changes nothing, the assignments below write the same values back.
            var eventArgs = new DateTimeInitializeEventArgs(_SurmiseDateTime.DateTime.Value, _SurmiseDateTime.Precision);

            if (DateTimeInitialize != null)
            {
                DateTimeInitialize(eventArgs);
            }

            DateTime = eventArgs.DateTime;
            DateTimePrecision = eventArgs.Precision;

            // Without IsFinalized the flag stays false, and the event is raised again on the next
            // read of DateTime or DateTimePrecision.
            if (eventArgs.IsFinalized) _DateTimeInitialized = true;
        }

        public static void LoadAssemblyFromType(params System.Type[] ByTypes)
        {
            // A null or empty array does nothing.
            if (ByTypes == null || ByTypes.Length == 0) { return; }

            var hashLoadedAssembly = new List<string>();
            foreach (var type in ByTypes)
            {
                var assemblyName = type.Assembly.GetName();
                // Full names already handled in this call are skipped, so several types from one
                // assembly cause only one Assembly.Load. The loaded assembly itself is not kept.
                if (hashLoadedAssembly.Contains(assemblyName.FullName))
                {
                    continue;
                }
                var assembly = System.Reflection.Assembly.Load(assemblyName);
                hashLoadedAssembly.Add(assemblyName.FullName);
            }
        }

        public static byte[] GetManifestResource(Assembly ByAssembly, string ByPath)
        {
            byte[] retValue = null;
            string[] resources = ByAssembly.GetManifestResourceNames();
            // The name must match a manifest entry exactly. An absent resource returns null rather
            // than throwing.
            if (!resources.Contains(ByPath))
            {
                return retValue;
            }
            System.IO.Stream stream = ByAssembly.GetManifestResourceStream(ByPath);
            using (stream)
            {
                // The buffer is sized to the whole stream and filled with one Read call.
                retValue = new byte[stream.Length];
                stream.Read(retValue, 0, retValue.Length);
            }
            return retValue;
        }
    }
}
