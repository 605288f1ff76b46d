/*
 * Extends CommandLineParams with an Action picked from a command-line switch, plus a shared static
 * queue of commands and an event raised when a command is queued. Parse first builds the base
 * parameters through CommandLineParams.Parse, then scans the raw arguments for a key of
 * CommandActions. The Current getter reparses the process's own arguments on every read. Add
 * enqueues an item and then notifies subscribers. GetHelpText builds usage text from the
 * ActionTypeCommands and ActionTypeDescriptions tables, so those two tables need the same keys.
 */
using DPABCommonClasses.Helpers;
using System;
using System.Collections.Generic;
using System.Text;

namespace valderix.Helpers
{
    public class ApplicationCommandLines : CommandLineParams
    {
        /// <summary>
        /// Holds whatever the last read of Current produced; each read overwrites it.
        /// </summary>
        private static ApplicationCommandLines current = null;
        /// <summary>
        /// Created lazily by the CommandQueue getter on first use.
        /// </summary>
        private static Queue<ApplicationCommandLines> commandQueue = null;

        public enum ActionType
        {
            /// <summary>
            /// Value given by the constructors, kept whenever no argument matches a switch.
            /// </summary>
            Unknown = -1,
            UpdateCurrencies = 0
        }

        public class CommandEventArgs : System.EventArgs
        {
            internal ApplicationCommandLines Command { get; set; }
            public CommandEventArgs(ApplicationCommandLines item) { this.Command = item; }
        }

        /// <summary>
        /// Raised by Add after the item is already queued, with a null sender.
        /// </summary>
        public static event EventHandler<ApplicationCommandLines.CommandEventArgs> OnNewCommand;

        public static ApplicationCommandLines Current
        {
            get
            {
                // Every read builds a new instance, so two reads return different objects even
                // though the arguments are the same; the executable path at index 0 is passed in
                // as well.
                current = ApplicationCommandLines.Parse(Environment.GetCommandLineArgs());
                return current;
            }
        }

        public ApplicationCommandLines() : this(null) { }

        /// <summary>
        /// With null parameters only Action is set and the base keeps its defaults; otherwise each
        /// base value is copied from the given parameters.
        /// </summary>
        public ApplicationCommandLines(CommandLineParams parameters) :
            base()
        {
            this.Action = ActionType.Unknown;
            if (parameters != null)
            {
                base.DocumentNumber = parameters.DocumentNumber;
                base.Register = parameters.Register;
                base.DisableGui = parameters.DisableGui;
                base.Shutdown = parameters.Shutdown;
                base.VismaPath = parameters.VismaPath;
                base.Install = parameters.Install;
                base.ParamPairs = parameters.ParamPairs;
            }
        }

        public static Queue<ApplicationCommandLines> CommandQueue
        {
            get
            {
                if (commandQueue == null) commandQueue = new Queue<ApplicationCommandLines>();
                return commandQueue;
            }
        }

        public ActionType Action { get; set; }

        /// <summary>
        /// Built anew on every read; GetHelpText indexes ActionTypeDescriptions with these keys, so
        /// a key here without a description throws KeyNotFoundException.
        /// </summary>
        public static Dictionary<ActionType, string> ActionTypeCommands
        {
            get
            {
                return new Dictionary<ActionType, string>
                {
                    {ActionType.UpdateCurrencies, "/update"},
                };
            }
        }

        /// <summary>
        /// Reverse of ActionTypeCommands and read by Parse; a switch added to one table but not the
        /// other is either not recognised or not listed in the help text.
        /// </summary>
        public static Dictionary<String, ActionType> CommandActions
        {
            get
            {
                return new Dictionary<String, ActionType>
                {
                    { "/update", ActionType.UpdateCurrencies },
                };
            }
        }

        public static Dictionary<ActionType, string> ActionTypeDescriptions
        {
            get
            {
                return new Dictionary<ActionType, string>
                {
                    {ActionType.UpdateCurrencies, "Uppdaterar valutorna från Riksbankens webbtjänst."}
                };
            }
        }

        public static void Add(ApplicationCommandLines item)
        {
            CommandQueue.Enqueue(item);
            if (OnNewCommand != null)
                OnNewCommand(null, new CommandEventArgs(item));
        }

        public static ApplicationCommandLines Parse(string[] args)
        {
            ApplicationCommandLines commandLine = new ApplicationCommandLines(CommandLineParams.Parse(args));

            var dict = CommandActions;

            // The first argument that matches wins, and the match is exact and case-sensitive,
            // e.g. {"app.exe", "/nogui", "/update"} gives UpdateCurrencies, while "/UPDATE" leaves
            // Action at Unknown.
            foreach (String s in args)
            {
                if (dict.ContainsKey(s))
                {
                    commandLine.Action = dict[s];
                    return commandLine;
                }
            }
            return commandLine;
        }

        public static String GetHelpText()
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("Usage: " + AssemblyInfo.ExeName + " [/param [<value>]]");
            sb.AppendLine("Params:");

            sb.Append(GetPaddedString("/nogui"));
            sb.AppendLine("| Starts application invisible.");
            sb.Append(GetPaddedString("/shutdown"));
            sb.AppendLine("| Shuts down application when the command queue is empty.");

            Dictionary<ActionType, string> commands = ActionTypeCommands;
            Dictionary<ActionType, string> descriptions = ActionTypeDescriptions;


            foreach (ActionType type in commands.Keys)
            {

                String command = commands[type];
                String description = descriptions[type];
                // Actions mapped to an empty or null switch are left out of the help text.
                if (!String.IsNullOrEmpty(command))
                {
                    sb.AppendLine(command);
                    sb.AppendLine(description);
                }

            }

            return sb.ToString();
        }

        private static String GetPaddedString(String text)
        {
            // Pads to 50 characters so the "|" descriptions line up in a column; longer text is
            // not cut.
            return text.PadRight(50);
        }
    }
}
