/*
 * Keeps one shared log4net logger, named after the assembly that contains TraceLog, and configures
 * it from an XML file through StartLogging. Each read of Log creates the logger if needed, then
 * sets the repository threshold from the static enabled flag and numeric level, so changes to
 * either apply on the next log call. The separator helpers and the startup banner all write
 * through Log.
 */
using System;
using System.IO;

namespace GalveLor
{
    public class TraceLog
    {
        private static int _LoggingLevel;
        /// <summary>
        /// Starts false, so until it is set true (directly or by constructing a TraceLog) every Log
        /// access sets the threshold to Off.
        /// </summary>
        private static bool _LoggingEnabled;
        private static log4net.ILog _Logger;
        private static string _LogFilePath;

        public static bool LoggingEnabled
        {
            get 
            {
                return _LoggingEnabled;
            }
            set
            {
                _LoggingEnabled = value;
            }
        }
        public static int LoggingLevel
        {
            get 
            {
                return _LoggingLevel;
            }
            set
            {
                _LoggingLevel = value;
            }
        }

        public static log4net.ILog Log
        {
            get
            {
                if (_Logger == null)
                {
                    _Logger = log4net.LogManager.GetLogger(System.Reflection.Assembly.GetAssembly(typeof(TraceLog)).GetName().Name);
                }

                // Holds the same reference as _Logger. The threshold changes below alter shared
                // repository state, not this reference.
                log4net.ILog LogRetn = _Logger;

                if (_LoggingEnabled == true)
                {
                    // Levels 7 to 9 map to All, 5 and 6 to Debug, 4 to Info, 3 to Warn, 2 to
                    // Error, 1 to Fatal, and 0 or any other value, such as -1 or 10, to Off. For
                    // example, level 5 lets Debug messages through but not Trace-level ones.
                    switch (_LoggingLevel)
                    {
                        case 9:
                            // The threshold belongs to the repository, so it filters every logger
                            // in that repository, not only this one.
                            _Logger.Logger.Repository.Threshold = log4net.Core.Level.All;
                            break;
                        case 8:
                            _Logger.Logger.Repository.Threshold = log4net.Core.Level.All;
                            break;
                        case 7:
                            _Logger.Logger.Repository.Threshold = log4net.Core.Level.All;
                            break;
                        case 6:
                            _Logger.Logger.Repository.Threshold = log4net.Core.Level.Debug;
                            break;
                        case 5:
                            _Logger.Logger.Repository.Threshold = log4net.Core.Level.Debug;
                            break;
                        case 4:
                            _Logger.Logger.Repository.Threshold = log4net.Core.Level.Info;
                            break;
                        case 3:
                            _Logger.Logger.Repository.Threshold = log4net.Core.Level.Warn;
                            break;
                        case 2:
                            _Logger.Logger.Repository.Threshold = log4net.Core.Level.Error;
                            break;
                        case 1:
                            _Logger.Logger.Repository.Threshold = log4net.Core.Level.Fatal;
                            break;
                        case 0:
                            _Logger.Logger.Repository.Threshold = log4net.Core.Level.Off;
                            break;
                        default:
                            _Logger.Logger.Repository.Threshold = log4net.Core.Level.Off;
                            break;
                    }
                }
                else
                {
                    _Logger.Logger.Repository.Threshold = log4net.Core.Level.Off;
                }

                return LogRetn;
            }
        }

        /// <summary>
        /// Sets static state shared by all callers. Level 7 maps to All on the next Log access.
        /// </summary>
        public TraceLog()
        {
            _LoggingEnabled = true;
            _LoggingLevel = 7;
        }

        ~TraceLog()
        {
            // Clearing the shared field makes the next Log access fetch the logger again through
            // LogManager.
            _Logger = null;
        }

        public static void StartLogging()
        {
            // Looks for Log.config beside the entry assembly's file.
            _LogFilePath = System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetEntryAssembly().Location);
            _LogFilePath += "/" + "Log.config";

            StartLogging(_LogFilePath);
        }

        public static void StartLogging(string LogFilePath)
        {
            _LogFilePath = LogFilePath;
            // A null path throws here. An empty path falls back to log4net's configuration from
            // the application config file.
            if (_LogFilePath.Length > 0)
            {
                log4net.Config.XmlConfigurator.Configure(new System.IO.FileInfo(_LogFilePath));
            }
            else
            {
                log4net.Config.XmlConfigurator.Configure();
            }

            System.Reflection.Assembly assembly = System.Reflection.Assembly.GetEntryAssembly();

            // The three separator lines and the version banner pass through Log, so the threshold
            // is applied before they are written.
            TraceLog.LogInfoSlash();
            TraceLog.LogInfoSlash();
            TraceLog.LogInfoSlash();

            TraceLog.Log.InfoFormat("Start logging (V{0}) ... ", assembly.GetName().Version.ToString());
        }

        /// <summary>
        /// Performs the same configuration as StartLogging but writes no banner.
        /// </summary>
        public static void StartLogging2(string LogFilePath)
        {
            _LogFilePath = LogFilePath;
            if (_LogFilePath.Length > 0)
            {
                log4net.Config.XmlConfigurator.Configure(new System.IO.FileInfo(_LogFilePath));
            }
            else
            {
                log4net.Config.XmlConfigurator.Configure();
            }
        }

        public static void LogDebugSlash()
        {
            // Logged at Debug, so it appears only when the level is 5 or higher.
            Log.Debug("--------------------------------------------------------------------------------------------------- ");
        }

        public static void LogInfoSlash()
        {
            Log.Info("--------------------------------------------------------------------------------------------------- ");
        }
    }
}
