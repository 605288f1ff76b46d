/*
 * Runs the currency update from a button or from the command-line queue and lists each message
 * that LogController raises. At start the form forces its handle so it can post StartCommands to
 * its message loop, and commands then run one after another on the UI thread.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DPAB.Logging;
using valderix.Controllers;
using valderix.Helpers;
using valderix.UserControls;

namespace valderix
{
    /// <summary>
    /// The main window: the settings panel, the currency update for a chosen date, the messages of
    /// the run and the command-line help. It runs the commands of ApplicationCommandLines; with
    /// /nogui it stays hidden, and with /shutdown it closes once the command queue is empty.
    /// </summary>
    public class MainForm : Form
    {
        public static void Main()
        {
            Application.EnableVisualStyles();
            Application.Run(new MainForm());
        }

        public MainForm()
        {
            InitializeComponent();
            settingsControl.DataSource = Globals.Instance.Settings;
            tbHelp.Text = ApplicationCommandLines.GetHelpText();
            LogController.Instance.OnNewMessage += LogController_OnNewMessage;
            ApplicationCommandLines.OnNewCommand += ApplicationCommandLines_OnNewCommand;
        }

        /// <summary>
        /// Application.Run calls this to show the form; the first call creates the handle so
        /// BeginInvoke is allowed, and posts StartCommands to run once the message loop starts.
        /// Passing false for /nogui keeps the loop running with no window.
        /// </summary>
        protected override void SetVisibleCore(bool value)
        {
            if (!IsHandleCreated)
            {
                CreateHandle();
                BeginInvoke(new Action(StartCommands));
            }
            base.SetVisibleCore(value && !ApplicationCommandLines.Current.DisableGui);
        }

        private void StartCommands()
        {
            var command = ApplicationCommandLines.Current;
            // A known action goes through ApplicationCommandLines.Add; with none the queue is run
            // at once, so /shutdown still closes the form.
            if (command.Action != ApplicationCommandLines.ActionType.Unknown)
                ApplicationCommandLines.Add(command);
            else
                RunCommands();
        }

        private void ApplicationCommandLines_OnNewCommand(object sender, ApplicationCommandLines.CommandEventArgs e)
        {
            // Posted rather than called, so the queue runs on the form's thread after the event's
            // raiser returns.
            BeginInvoke(new Action(RunCommands));
        }

        private void RunCommands()
        {
            while (ApplicationCommandLines.CommandQueue.Count > 0)
            {
                var command = ApplicationCommandLines.CommandQueue.Dequeue();
                // Only UpdateCurrencies acts, always for today's date; any other action is
                // dequeued and dropped.
                if (command.Action == ApplicationCommandLines.ActionType.UpdateCurrencies)
                    UpdateCurrencies(DateTime.Today);
            }
            if (ApplicationCommandLines.Current.Shutdown)
                Close();
        }

        private static void UpdateCurrencies(DateTime date)
        {
            try
            {
                // Catching here keeps one failed update from stopping the rest of the queue or
                // from reaching the message loop.
                ApplicationController.UpdateCurrencies(date);
            }
            catch (Exception)
            {
                // Already logged and shown in the message list by UpdateCurrencies.
            }
        }

        private void LogController_OnNewMessage(object sender, string message)
        {
            lbMessages.Items.Add(message);
            // Scrolls to the newest line: with 12 items TopIndex becomes 11.
            lbMessages.TopIndex = lbMessages.Items.Count - 1;
        }

        private void BtnUpdate_Click(object sender, EventArgs e)
        {
            // The picker's time part is cut off, so the rates are those of the chosen day.
            UpdateCurrencies(dtpDate.Value.Date);
        }

        private void BtnSave_Click(object sender, EventArgs e)
        {
            try
            {
                // Saves Globals.Instance.Settings, the same object the settings panel was given at
                // construction.
                Globals.Instance.Save();
                LogController.Instance.NewMessage("Inställningarna är sparade.");
            }
            catch (Exception ex)
            {
                LogController.Instance.ItemError("Inställningarna kunde inte sparas: " + ex.Message, ex);
            }
        }

        protected override void Dispose(bool disposing)
        {
            // The events are static, so without this their handler lists would keep the form alive
            // and call into it after disposal.
            LogController.Instance.OnNewMessage -= LogController_OnNewMessage;
            ApplicationCommandLines.OnNewCommand -= ApplicationCommandLines_OnNewCommand;
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.settingsControl = new VismaSettingsControl();
            this.btnSave = new Button();
            this.lblDate = new Label();
            this.dtpDate = new DateTimePicker();
            this.btnUpdate = new Button();
            this.lbMessages = new ListBox();
            this.tbHelp = new TextBox();
            this.SuspendLayout();
            // 
            // settingsControl
            // 
            this.settingsControl.Location = new Point(3, 3);
            this.settingsControl.Name = "settingsControl";
            this.settingsControl.TabIndex = 0;
            // 
            // btnSave
            // 
            this.btnSave.Location = new Point(22, 530);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new Size(144, 30);
            this.btnSave.TabIndex = 1;
            this.btnSave.Text = "Spara inställningar";
            this.btnSave.Click += new EventHandler(this.BtnSave_Click);
            // 
            // lblDate
            // 
            this.lblDate.AutoSize = true;
            this.lblDate.Location = new Point(430, 15);
            this.lblDate.Name = "lblDate";
            this.lblDate.Text = "Datum";
            // 
            // dtpDate
            // 
            this.dtpDate.Format = DateTimePickerFormat.Short;
            this.dtpDate.Location = new Point(480, 12);
            this.dtpDate.Name = "dtpDate";
            this.dtpDate.Size = new Size(120, 20);
            this.dtpDate.TabIndex = 2;
            // 
            // btnUpdate
            // 
            this.btnUpdate.Location = new Point(615, 8);
            this.btnUpdate.Name = "btnUpdate";
            this.btnUpdate.Size = new Size(150, 30);
            this.btnUpdate.TabIndex = 3;
            this.btnUpdate.Text = "Uppdatera valutor";
            this.btnUpdate.Click += new EventHandler(this.BtnUpdate_Click);
            // 
            // lbMessages
            // 
            this.lbMessages.HorizontalScrollbar = true;
            this.lbMessages.Location = new Point(430, 48);
            this.lbMessages.Name = "lbMessages";
            this.lbMessages.Size = new Size(440, 300);
            this.lbMessages.TabIndex = 4;
            // 
            // tbHelp
            // 
            this.tbHelp.Font = new Font(FontFamily.GenericMonospace, 8F);
            this.tbHelp.Location = new Point(430, 360);
            this.tbHelp.Multiline = true;
            this.tbHelp.Name = "tbHelp";
            this.tbHelp.ReadOnly = true;
            this.tbHelp.ScrollBars = ScrollBars.Both;
            this.tbHelp.Size = new Size(440, 200);
            this.tbHelp.TabIndex = 5;
            this.tbHelp.WordWrap = false;
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(884, 572);
            this.Controls.Add(this.settingsControl);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.lblDate);
            this.Controls.Add(this.dtpDate);
            this.Controls.Add(this.btnUpdate);
            this.Controls.Add(this.lbMessages);
            this.Controls.Add(this.tbHelp);
            this.Name = "MainForm";
            this.Text = "Valutahantering - valutakurser från Riksbanken";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private VismaSettingsControl settingsControl;
        private Button btnSave;
        private Label lblDate;
        private DateTimePicker dtpDate;
        private Button btnUpdate;
        private ListBox lbMessages;
        private TextBox tbHelp;
    }
}
