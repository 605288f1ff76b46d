/*
 * Edits one CommonBelnolioSettings object through bindingsource: the three browse buttons write a
 * chosen folder into the settings object, and the bindings carry it back into the text boxes. The
 * two test buttons read the text boxes directly, connect through AdkUtils and show a company name,
 * turning the button pale green on success. Most bindings are added in the Load handler, after the
 * constructor has set DataSource. The ProgramPath binding is set up in InitializeComponent.
 */
using System;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using DPAB.Adk;
using DPAB.Adk.Models;
using DPAB.Settings;
using DPABCommonClasses.Helpers;

namespace valderix.UserControls
{
    /// <summary>
    /// Settings panel for the accounting-system link. Every field is bound through bindingsource to
    /// one CommonBelnolioSettings instance, so swapping DataSource rebinds all fields at once.
    /// </summary>
    public class VismaSettingsControl : UserControl
    {
        public VismaSettingsControl()
        {
            InitializeComponent();
            // Until this runs, bindingsource.DataSource holds the Type object set in
            // InitializeComponent, and the DataSource getter's cast would throw.
            DataSource = new CommonBelnolioSettings();
            // Mono's CurrencyManager does not push a changed item to the bound controls, as .NET
            // does; a reset makes them read the settings again, e.g. after a browse button.
            bindingsource.ListChanged += (s, e) =>
            {
                // Only ItemChanged triggers a reset; passing false re-reads the values without
                // rebuilding the property list.
                if (e.ListChangedType == ListChangedType.ItemChanged)
                    bindingsource.ResetBindings(false);
            };
        }

        /// <summary>
        /// Hidden keeps the designer from writing the settings object into InitializeComponent.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CommonBelnolioSettings DataSource
        {
            // Throws InvalidCastException if bindingsource was given anything other than a
            // CommonBelnolioSettings.
            get { return (CommonBelnolioSettings) bindingsource.DataSource; }
            set { bindingsource.DataSource = value; }
        }

        private void BtnSelectVismaPath_Click(object sender, EventArgs e)
        {
            folderBrowserDialog1.Description = "Sökväg till ditt Visma-företag";
            // Opening at the current text makes the dialog start at the last chosen folder.
            folderBrowserDialog1.SelectedPath = TBCompanyPath.Text;

            if (DialogResult.OK == this.folderBrowserDialog1.ShowDialog())
            {
                // The new path goes into the settings object, not the text box, so TBCompanyPath
                // shows it only through its CompanyPath binding.
                DataSource.CompanyPath = folderBrowserDialog1.SelectedPath;
            }
        }

        private void SelectCommonFilesButton_Clicked(object sender, EventArgs e)
        {
            folderBrowserDialog1.Description = "Sökväg till Visma Administrations Installationsmapp";
            folderBrowserDialog1.SelectedPath = TBCommonFiles.Text;

            if (DialogResult.OK == this.folderBrowserDialog1.ShowDialog())
            {
                DataSource.CommonFiles = folderBrowserDialog1.SelectedPath;
            }
        }

        private void BtnSelectAdkDLLPath_Click(object sender, EventArgs e)
        {
            folderBrowserDialog1.Description = "Sökväg till de gemensamma filerna";
            folderBrowserDialog1.SelectedPath = TBIntegrationPath.Text;

            if (DialogResult.OK == this.folderBrowserDialog1.ShowDialog())
            {
                // TBIntegrationPath picks this up through the formatted ProgramPath binding
                // created in InitializeComponent.
                DataSource.ProgramPath = folderBrowserDialog1.SelectedPath;
            }
        }

        private void BtnTestConnection_Click(object sender, EventArgs e)
        {
            try
            {
                // Reads the text boxes rather than DataSource, so the test uses what is typed even
                // before validation has pushed it into the settings.
                var companyPath = TBCompanyPath.Text;
                var commonFilesPath = TBCommonFiles.Text;
                var username = TBUsername.Text;
                var password = TBPassword.Text;

                // The company folder is required; an empty path fails Directory.Exists and ends in
                // the catch below with the message.
                if (!Directory.Exists(companyPath))
                {
                    throw new Exception($"Sökvägen till företaget saknas: {companyPath}");
                }

                // An empty common-files path skips the check and is passed to ConnectAdk
                // unchanged.
                if (!string.IsNullOrEmpty(commonFilesPath))
                {
                    if (!Directory.Exists(commonFilesPath))
                    {
                        throw new Exception(
                            $"Sökvägen till Visma Administrations gemensamma filer verkar inte finnas: {commonFilesPath}");
                    }
                }

                // The nested usings dispose Prm before the AdkUtils connection it was read
                // through.
                using (var testConnection = new AdkUtils())
                {
                    testConnection.ConnectAdk(commonFilesPath, companyPath, username, password);

                    using (var prm = new Prm())
                    {
                        // Moves to the first record so that Name has a value to read.
                        prm.AdkNavFirst();
                        TBCompanyName.Text = prm.Name;
                    } //prm
                } //AdkUtils testConnection

                // Green marks success only; this control never resets the color, so it stays green
                // after a later failed test.
                if (sender is System.Windows.Forms.Button)
                {
                    (sender as System.Windows.Forms.Button).BackColor = Color.PaleGreen;
                }
            }
            catch (Exception ex)
            {
                // Any failed check, connect or read ends here, and TBCompanyName keeps its
                // previous text.
                MessageBox.Show(String.Format("Ett fel uppstod: {0:s}", ex.Message));
            }
        }

        private void BtnInstallIntegrationMenu_Click(object sender, EventArgs e)
        {
            try
            {
                // Disabling the sender blocks repeat clicks during the install; the finally block
                // re-enables it even when the install throws.
                if (sender is System.Windows.Forms.Control)
                {
                    (sender as System.Windows.Forms.Control).Enabled = false;
                }

                string path = Assembly.GetExecutingAssembly().CodeBase;

                AdkUtils.InstallVismaIntegrationKey("OneClickShip",
                    "",
                    path,
                    "/id %U /register %R /vismapath %F ",
                    "Till Unifaun",
                    "REG_ID_ORDER",
                    "OneClickShip",
                    false);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                if (sender is System.Windows.Forms.Control)
                {
                    (sender as System.Windows.Forms.Control).Enabled = true;
                }
            }
        }

        private void VismaSettingsControl_Load(object sender, EventArgs e)
        {
            try
            {
                // The list is built from the enum type of the current CompanySQLAuthMode value,
                // with Key as value and Value as text, and must exist before the SelectedValue
                // binding below.
                this.CBSQLAuthMode.DataSource = EnumHelper.ToList(DataSource.CompanySQLAuthMode.GetType());
                this.CBSQLAuthMode.DisplayMember = "Value";
                this.CBSQLAuthMode.ValueMember = "Key";

                // Each binding targets bindingsource rather than the settings object, so a later
                // DataSource assignment rebinds these boxes without adding bindings again.
                TBCompanyPath.DataBindings.Add(new Binding("Text", this.bindingsource, "CompanyPath"));
                TBCommonFiles.DataBindings.Add(new Binding("Text", this.bindingsource, "CommonFiles"));
                TBUsername.DataBindings.Add(new Binding("Text", this.bindingsource, "CompanyUsername"));
                TBPassword.DataBindings.Add(new Binding("Text", this.bindingsource, "CompanyPassword"));
                TBSQLUsername.DataBindings.Add(new Binding("Text", this.bindingsource, "CompanySQLUsername"));
                TBSQLPassword.DataBindings.Add(new Binding("Text", this.bindingsource, "CompanySQLPassword"));
                CBSQLAuthMode.DataBindings.Add(
                    new Binding("SelectedValue", this.bindingsource, "CompanySQLAuthMode"));
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Fel", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void ButtonTESTSQL_Click(object sender, EventArgs e)
        {
            try
            {
                if (sender is System.Windows.Forms.Button)
                {
                    (sender as System.Windows.Forms.Button).Enabled = false;
                }

                // Unboxing a null SelectedValue throws here and reaches the outer catch, which
                // shows a message box instead of a result.
                AdkUtils.InitDefaultSQLHelper(TBCompanyPath.Text, (IntegrationSqlAuthModes) CBSQLAuthMode.SelectedValue,
                    TBSQLUsername.Text, TBSQLPassword.Text);
                // Stored before the name query runs, so the connection string is recorded even
                // when that query fails.
                EnvInfo.Add("ODBC", AdkUtils.GetCurrentCompanyConnectionString());

                // Query failures land in tbSQLResult; setup failures above go to a message box
                // instead.
                try
                {
                    tbSQLResult.Text = AdkUtils.GetCompanyNameFromSQL();

                    if (sender is System.Windows.Forms.Button)
                    {
                        (sender as System.Windows.Forms.Button).BackColor = Color.PaleGreen;
                    }
                }
                catch (Exception ex)
                {
                    this.tbSQLResult.Text = ex.Message;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Fel",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                if (sender is System.Windows.Forms.Button)
                {
                    (sender as System.Windows.Forms.Button).Enabled = true;
                }
            }
        }

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Among the designer parts, components holds only bindingsource; the child controls are
        /// disposed by base.Dispose.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Setting bindingsource.DataSource to the type gives the ProgramPath binding a property
        /// list before any settings instance exists.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AdminGroupBox = new System.Windows.Forms.GroupBox();
            this.TBCompanyName = new System.Windows.Forms.TextBox();
            this.TBPassword = new System.Windows.Forms.TextBox();
            this.TBUsername = new System.Windows.Forms.TextBox();
            this.PwLabel = new System.Windows.Forms.Label();
            this.UserNameLabel = new System.Windows.Forms.Label();
            this.TBCompanyPath = new System.Windows.Forms.TextBox();
            this.CommonFilesLabel = new System.Windows.Forms.Label();
            this.SelectCommonFilesButton = new System.Windows.Forms.Button();
            this.TBCommonFiles = new System.Windows.Forms.TextBox();
            this.btnInstallIntegrationMenu = new System.Windows.Forms.Button();
            this.btnTestConnection = new System.Windows.Forms.Button();
            this.TBIntegrationPath = new System.Windows.Forms.TextBox();
            this.IntegrationPathLabel = new System.Windows.Forms.Label();
            this.btnSelectAdkDLLPath = new System.Windows.Forms.Button();
            this.CompanyFolderLabel = new System.Windows.Forms.Label();
            this.btnSelectVismaPath = new System.Windows.Forms.Button();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.SqlGroup = new System.Windows.Forms.GroupBox();
            this.tbSQLResult = new System.Windows.Forms.TextBox();
            this.buttonTESTSQL = new System.Windows.Forms.Button();
            this.SqlAuthModeLabel = new System.Windows.Forms.Label();
            this.CBSQLAuthMode = new System.Windows.Forms.ComboBox();
            this.TBSQLPassword = new System.Windows.Forms.TextBox();
            this.TBSQLUsername = new System.Windows.Forms.TextBox();
            this.SqlPasswordLabel = new System.Windows.Forms.Label();
            this.SqlUserLabel = new System.Windows.Forms.Label();
            this.bindingsource = new System.Windows.Forms.BindingSource(this.components);
            this.AdminGroupBox.SuspendLayout();
            this.SqlGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize) (this.bindingsource)).BeginInit();
            this.SuspendLayout();
            // 
            // AdminGroupBox
            // 
            this.AdminGroupBox.Controls.Add(this.TBCompanyName);
            this.AdminGroupBox.Controls.Add(this.TBPassword);
            this.AdminGroupBox.Controls.Add(this.TBUsername);
            this.AdminGroupBox.Controls.Add(this.PwLabel);
            this.AdminGroupBox.Controls.Add(this.UserNameLabel);
            this.AdminGroupBox.Controls.Add(this.TBCompanyPath);
            this.AdminGroupBox.Controls.Add(this.CommonFilesLabel);
            this.AdminGroupBox.Controls.Add(this.SelectCommonFilesButton);
            this.AdminGroupBox.Controls.Add(this.TBCommonFiles);
            this.AdminGroupBox.Controls.Add(this.btnInstallIntegrationMenu);
            this.AdminGroupBox.Controls.Add(this.btnTestConnection);
            this.AdminGroupBox.Controls.Add(this.TBIntegrationPath);
            this.AdminGroupBox.Controls.Add(this.IntegrationPathLabel);
            this.AdminGroupBox.Controls.Add(this.btnSelectAdkDLLPath);
            this.AdminGroupBox.Controls.Add(this.CompanyFolderLabel);
            this.AdminGroupBox.Controls.Add(this.btnSelectVismaPath);
            this.AdminGroupBox.Location = new System.Drawing.Point(3, 3);
            this.AdminGroupBox.Name = "AdminGroupBox";
            this.AdminGroupBox.Size = new System.Drawing.Size(404, 381);
            this.AdminGroupBox.TabIndex = 0;
            this.AdminGroupBox.TabStop = false;
            this.AdminGroupBox.Text = "Visma Administration";
            // 
            // TBCompanyName
            // 
            this.TBCompanyName.AccessibleName = "Hämtat företagsnamn";
            this.TBCompanyName.Location = new System.Drawing.Point(22, 115);
            this.TBCompanyName.Name = "TBCompanyName";
            this.TBCompanyName.Size = new System.Drawing.Size(267, 20);
            this.TBCompanyName.TabIndex = 8;
            // 
            // TBPassword
            // 
            this.TBPassword.Location = new System.Drawing.Point(86, 89);
            this.TBPassword.Name = "TBPassword";
            this.TBPassword.PasswordChar = '*';
            this.TBPassword.Size = new System.Drawing.Size(203, 20);
            this.TBPassword.TabIndex = 6;
            // 
            // TBUsername
            // 
            this.TBUsername.Location = new System.Drawing.Point(86, 67);
            this.TBUsername.Name = "TBUsername";
            this.TBUsername.Size = new System.Drawing.Size(203, 20);
            this.TBUsername.TabIndex = 4;
            // 
            // PwLabel
            // 
            this.PwLabel.AutoSize = true;
            this.PwLabel.Location = new System.Drawing.Point(22, 92);
            this.PwLabel.Name = "PwLabel";
            this.PwLabel.Size = new System.Drawing.Size(51, 13);
            this.PwLabel.TabIndex = 5;
            this.PwLabel.Text = "Lösenord";
            // 
            // UserNameLabel
            // 
            this.UserNameLabel.AutoSize = true;
            this.UserNameLabel.Location = new System.Drawing.Point(22, 70);
            this.UserNameLabel.Name = "UserNameLabel";
            this.UserNameLabel.Size = new System.Drawing.Size(59, 13);
            this.UserNameLabel.TabIndex = 3;
            this.UserNameLabel.Text = "Användare";
            // 
            // TBCompanyPath
            // 
            this.TBCompanyPath.Location = new System.Drawing.Point(22, 41);
            this.TBCompanyPath.Name = "TBCompanyPath";
            this.TBCompanyPath.Size = new System.Drawing.Size(365, 20);
            this.TBCompanyPath.TabIndex = 1;
            // 
            // CommonFilesLabel
            // 
            this.CommonFilesLabel.AutoSize = true;
            this.CommonFilesLabel.Location = new System.Drawing.Point(22, 168);
            this.CommonFilesLabel.Name = "CommonFilesLabel";
            this.CommonFilesLabel.Size = new System.Drawing.Size(239, 13);
            this.CommonFilesLabel.TabIndex = 9;
            this.CommonFilesLabel.Text = "Visma Administrations mapp för gemensamma filer";
            // 
            // SelectCommonFilesButton
            // 
            this.SelectCommonFilesButton.BackColor = System.Drawing.SystemColors.Control;
            this.SelectCommonFilesButton.Location = new System.Drawing.Point(295, 210);
            this.SelectCommonFilesButton.Name = "SelectCommonFilesButton";
            this.SelectCommonFilesButton.Size = new System.Drawing.Size(92, 42);
            this.SelectCommonFilesButton.TabIndex = 11;
            this.SelectCommonFilesButton.Text = "Bl&äddra";
            this.SelectCommonFilesButton.UseVisualStyleBackColor = false;
            this.SelectCommonFilesButton.Click += new System.EventHandler(this.SelectCommonFilesButton_Clicked);
            // 
            // TBCommonFiles
            // 
            this.TBCommonFiles.Location = new System.Drawing.Point(22, 184);
            this.TBCommonFiles.Name = "TBCommonFiles";
            this.TBCommonFiles.Size = new System.Drawing.Size(365, 20);
            this.TBCommonFiles.TabIndex = 10;
            // 
            // btnInstallIntegrationMenu
            // 
            this.btnInstallIntegrationMenu.Location = new System.Drawing.Point(22, 319);
            this.btnInstallIntegrationMenu.Name = "btnInstallIntegrationMenu";
            this.btnInstallIntegrationMenu.Size = new System.Drawing.Size(144, 42);
            this.btnInstallIntegrationMenu.TabIndex = 15;
            this.btnInstallIntegrationMenu.Text = "Installera integrationsmeny";
            this.btnInstallIntegrationMenu.UseVisualStyleBackColor = true;
            this.btnInstallIntegrationMenu.Click += new System.EventHandler(this.BtnInstallIntegrationMenu_Click);
            // 
            // btnTestConnection
            // 
            this.btnTestConnection.Location = new System.Drawing.Point(295, 115);
            this.btnTestConnection.Name = "btnTestConnection";
            this.btnTestConnection.Size = new System.Drawing.Size(92, 42);
            this.btnTestConnection.TabIndex = 7;
            this.btnTestConnection.Text = "Hämta namn\r\npå företag";
            this.btnTestConnection.UseVisualStyleBackColor = true;
            this.btnTestConnection.Click += new System.EventHandler(this.BtnTestConnection_Click);
            // 
            // TBIntegrationPath
            // 
            this.TBIntegrationPath.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingsource, "ProgramPath", true));
            this.TBIntegrationPath.Location = new System.Drawing.Point(22, 263);
            this.TBIntegrationPath.Name = "TBIntegrationPath";
            this.TBIntegrationPath.Size = new System.Drawing.Size(365, 20);
            this.TBIntegrationPath.TabIndex = 13;
            // 
            // IntegrationPathLabel
            // 
            this.IntegrationPathLabel.AutoSize = true;
            this.IntegrationPathLabel.Location = new System.Drawing.Point(22, 245);
            this.IntegrationPathLabel.Name = "IntegrationPathLabel";
            this.IntegrationPathLabel.Size = new System.Drawing.Size(240, 13);
            this.IntegrationPathLabel.TabIndex = 12;
            this.IntegrationPathLabel.Text = "Visma Integration - Används om Integration strular";
            // 
            // btnSelectAdkDLLPath
            // 
            this.btnSelectAdkDLLPath.BackColor = System.Drawing.SystemColors.Control;
            this.btnSelectAdkDLLPath.Location = new System.Drawing.Point(295, 287);
            this.btnSelectAdkDLLPath.Name = "btnSelectAdkDLLPath";
            this.btnSelectAdkDLLPath.Size = new System.Drawing.Size(92, 42);
            this.btnSelectAdkDLLPath.TabIndex = 14;
            this.btnSelectAdkDLLPath.Text = "Bl&äddra";
            this.btnSelectAdkDLLPath.UseVisualStyleBackColor = false;
            this.btnSelectAdkDLLPath.Click += new System.EventHandler(this.BtnSelectAdkDLLPath_Click);
            // 
            // CompanyFolderLabel
            // 
            this.CompanyFolderLabel.AutoSize = true;
            this.CompanyFolderLabel.Location = new System.Drawing.Point(22, 25);
            this.CompanyFolderLabel.Name = "CompanyFolderLabel";
            this.CompanyFolderLabel.Size = new System.Drawing.Size(179, 13);
            this.CompanyFolderLabel.TabIndex = 0;
            this.CompanyFolderLabel.Text = "Visma Administration - Företagsmapp";
            // 
            // btnSelectVismaPath
            // 
            this.btnSelectVismaPath.BackColor = System.Drawing.SystemColors.Control;
            this.btnSelectVismaPath.Location = new System.Drawing.Point(295, 67);
            this.btnSelectVismaPath.Name = "btnSelectVismaPath";
            this.btnSelectVismaPath.Size = new System.Drawing.Size(92, 42);
            this.btnSelectVismaPath.TabIndex = 2;
            this.btnSelectVismaPath.Text = "Bl&äddra";
            this.btnSelectVismaPath.UseVisualStyleBackColor = false;
            this.btnSelectVismaPath.Click += new System.EventHandler(this.BtnSelectVismaPath_Click);
            // 
            // SqlGroup
            // 
            this.SqlGroup.Controls.Add(this.tbSQLResult);
            this.SqlGroup.Controls.Add(this.buttonTESTSQL);
            this.SqlGroup.Controls.Add(this.SqlAuthModeLabel);
            this.SqlGroup.Controls.Add(this.CBSQLAuthMode);
            this.SqlGroup.Controls.Add(this.TBSQLPassword);
            this.SqlGroup.Controls.Add(this.TBSQLUsername);
            this.SqlGroup.Controls.Add(this.SqlPasswordLabel);
            this.SqlGroup.Controls.Add(this.SqlUserLabel);
            this.SqlGroup.Location = new System.Drawing.Point(3, 390);
            this.SqlGroup.Name = "SqlGroup";
            this.SqlGroup.Size = new System.Drawing.Size(404, 120);
            this.SqlGroup.TabIndex = 1;
            this.SqlGroup.TabStop = false;
            this.SqlGroup.Text = "SQL";
            // 
            // tbSQLResult
            // 
            this.tbSQLResult.AccessibleName = "Hämtat företagsnamn";
            this.tbSQLResult.Location = new System.Drawing.Point(16, 92);
            this.tbSQLResult.Name = "tbSQLResult";
            this.tbSQLResult.Size = new System.Drawing.Size(265, 20);
            this.tbSQLResult.TabIndex = 7;
            // 
            // buttonTESTSQL
            // 
            this.buttonTESTSQL.Location = new System.Drawing.Point(297, 14);
            this.buttonTESTSQL.Name = "buttonTESTSQL";
            this.buttonTESTSQL.Size = new System.Drawing.Size(92, 42);
            this.buttonTESTSQL.TabIndex = 6;
            this.buttonTESTSQL.Text = "Hämta namn\r\npå företag";
            this.buttonTESTSQL.UseVisualStyleBackColor = true;
            this.buttonTESTSQL.Click += new System.EventHandler(this.ButtonTESTSQL_Click);
            // 
            // SqlAuthModeLabel
            // 
            this.SqlAuthModeLabel.AutoSize = true;
            this.SqlAuthModeLabel.Location = new System.Drawing.Point(19, 16);
            this.SqlAuthModeLabel.Name = "SqlAuthModeLabel";
            this.SqlAuthModeLabel.Size = new System.Drawing.Size(68, 13);
            this.SqlAuthModeLabel.TabIndex = 0;
            this.SqlAuthModeLabel.Text = "Autentisering";
            // 
            // CBSQLAuthMode
            // 
            this.CBSQLAuthMode.FormattingEnabled = true;
            this.CBSQLAuthMode.Location = new System.Drawing.Point(99, 13);
            this.CBSQLAuthMode.Name = "CBSQLAuthMode";
            this.CBSQLAuthMode.Size = new System.Drawing.Size(182, 21);
            this.CBSQLAuthMode.TabIndex = 1;
            // 
            // TBSQLPassword
            // 
            this.TBSQLPassword.Location = new System.Drawing.Point(99, 66);
            this.TBSQLPassword.Name = "TBSQLPassword";
            this.TBSQLPassword.PasswordChar = '*';
            this.TBSQLPassword.Size = new System.Drawing.Size(182, 20);
            this.TBSQLPassword.TabIndex = 5;
            // 
            // TBSQLUsername
            // 
            this.TBSQLUsername.Location = new System.Drawing.Point(99, 40);
            this.TBSQLUsername.Name = "TBSQLUsername";
            this.TBSQLUsername.Size = new System.Drawing.Size(182, 20);
            this.TBSQLUsername.TabIndex = 3;
            // 
            // SqlPasswordLabel
            // 
            this.SqlPasswordLabel.AutoSize = true;
            this.SqlPasswordLabel.Location = new System.Drawing.Point(27, 69);
            this.SqlPasswordLabel.Name = "SqlPasswordLabel";
            this.SqlPasswordLabel.Size = new System.Drawing.Size(51, 13);
            this.SqlPasswordLabel.TabIndex = 4;
            this.SqlPasswordLabel.Text = "Lösenord";
            // 
            // SqlUserLabel
            // 
            this.SqlUserLabel.AutoSize = true;
            this.SqlUserLabel.Location = new System.Drawing.Point(19, 43);
            this.SqlUserLabel.Name = "SqlUserLabel";
            this.SqlUserLabel.Size = new System.Drawing.Size(59, 13);
            this.SqlUserLabel.TabIndex = 2;
            this.SqlUserLabel.Text = "Användare";
            // 
            // bindingsource
            // 
            this.bindingsource.DataSource = typeof(CommonBelnolioSettings);
            // 
            // VismaSettingsControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.Controls.Add(this.SqlGroup);
            this.Controls.Add(this.AdminGroupBox);
            this.Name = "VismaSettingsControl";
            this.Size = new System.Drawing.Size(419, 523);
            this.Load += new System.EventHandler(this.VismaSettingsControl_Load);
            this.AdminGroupBox.ResumeLayout(false);
            this.AdminGroupBox.PerformLayout();
            this.SqlGroup.ResumeLayout(false);
            this.SqlGroup.PerformLayout();
            ((System.ComponentModel.ISupportInitialize) (this.bindingsource)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.GroupBox AdminGroupBox;
        private System.Windows.Forms.Label CommonFilesLabel;
        private System.Windows.Forms.Button SelectCommonFilesButton;
        private System.Windows.Forms.TextBox TBCommonFiles;
        private System.Windows.Forms.Button btnInstallIntegrationMenu;
        private System.Windows.Forms.Button btnTestConnection;
        private System.Windows.Forms.TextBox TBIntegrationPath;
        private System.Windows.Forms.Label IntegrationPathLabel;
        private System.Windows.Forms.Button btnSelectAdkDLLPath;
        private System.Windows.Forms.Label CompanyFolderLabel;
        private System.Windows.Forms.Button btnSelectVismaPath;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
        /// <summary>
        /// Public, so outside code can reach and replace the bound data through it directly.
        /// </summary>
        public System.Windows.Forms.BindingSource bindingsource;
        private System.Windows.Forms.TextBox TBCompanyPath;
        private System.Windows.Forms.TextBox TBPassword;
        private System.Windows.Forms.TextBox TBUsername;
        private System.Windows.Forms.Label PwLabel;
        private System.Windows.Forms.Label UserNameLabel;
        private System.Windows.Forms.TextBox TBCompanyName;
        private System.Windows.Forms.GroupBox SqlGroup;
        private System.Windows.Forms.TextBox tbSQLResult;
        private System.Windows.Forms.Button buttonTESTSQL;
        private System.Windows.Forms.Label SqlAuthModeLabel;
        private System.Windows.Forms.ComboBox CBSQLAuthMode;
        private System.Windows.Forms.TextBox TBSQLPassword;
        private System.Windows.Forms.TextBox TBSQLUsername;
        private System.Windows.Forms.Label SqlPasswordLabel;
        private System.Windows.Forms.Label SqlUserLabel;
    }
}
