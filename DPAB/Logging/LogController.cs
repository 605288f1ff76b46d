using System;
using log4net;
using log4net.Config;

namespace DPAB.Logging
{
    /// <summary>
    /// The application's log. Log is the log4net logger; Instance carries the user's messages,
    /// which go to the log and to whoever listens to OnNewMessage (the main window's list).
    /// </summary>
    public class LogController
    {
        public static LogController Instance { get; } = new LogController();

        public static ILog Log { get; } = LogManager.GetLogger(typeof(LogController));

        public event EventHandler<string> OnNewMessage;

        /// <summary>
        /// Configures log4net from the log4net section of the exe's config file.
        /// </summary>
        public static void Init()
        {
            XmlConfigurator.Configure();
        }

        public void NewMessage(string message)
        {
            Log.Info(message);
            OnNewMessage?.Invoke(this, message);
        }

        public void ItemError(string message, Exception ex)
        {
            Log.Error(message, ex);
            OnNewMessage?.Invoke(this, message);
        }

        public void OpenAdmin()
        {
            Log.Debug("Öppnar Visma Administration");
        }

        public void CloseAdmin()
        {
            Log.Debug("Stänger Visma Administration");
        }

        public void AddEventDebug(string source, string message)
        {
            Log.Debug(source + ": " + message);
        }
    }
}
