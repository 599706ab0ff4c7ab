namespace Obsalin
{
    partial class FrmGaldaZo
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.Category = new System.Windows.Forms.ComboBox();
            this.LimitResults = new System.Windows.Forms.TextBox();
            this.SaveToList = new Sunny.UI.UIComboTreeView();
            this.BtnAddList = new System.Windows.Forms.Button();
            this.BtnRefreshList = new System.Windows.Forms.Button();
            this.BtnOtherOptions = new System.Windows.Forms.Button();
            this.BtnActions = new System.Windows.Forms.Button();
            this.IsDebug = new System.Windows.Forms.CheckBox();
            this.IsLoadImages = new System.Windows.Forms.CheckBox();
            this.BtnProses = new System.Windows.Forms.Button();
            this.BtnContinue = new System.Windows.Forms.Button();
            this.BtnExportToExcel = new System.Windows.Forms.Button();
            this.Progres = new System.Windows.Forms.ProgressBar();
            this.Waiting = new System.Windows.Forms.Label();
            this.GridResult = new System.Windows.Forms.DataGridView();
            this.colName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPhone = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCity = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colAddress = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSearch = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colCountry = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.GridLog = new System.Windows.Forms.DataGridView();
            this.colLogTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colLogType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colLogMessage = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Browser = new Obsalin.Shared.Browser();
            this.timerSaveSetting = new System.Windows.Forms.Timer(this.components);
            this.timerSaveToDb = new System.Windows.Forms.Timer(this.components);
            this.TimerWaiting = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.GridResult)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.GridLog)).BeginInit();
            this.SuspendLayout();
            // 
            // Category
            // 
            this.Category.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Category.Items.AddRange(new object[] {
            "Residential for Sale",
            "Residential Resale",
            "Residential Lease",
            "Residential Pre-Selling",
            "Residential New Project Sale",
            "Residential New Project Lease",
            "Residential Room-Rental",
            "Commercial Resale",
            "Commercial Lease",
            "Etc/Others",
            "Commercial New Project Lease",
            "Residential Resale/350k+",
            "Residential Sale/350k+"});
            this.Category.Location = new System.Drawing.Point(10, 10);
            this.Category.Name = "Category";
            this.Category.Size = new System.Drawing.Size(220, 24);
            // 
            // LimitResults
            // 
            this.LimitResults.Location = new System.Drawing.Point(240, 10);
            this.LimitResults.Name = "LimitResults";
            this.LimitResults.Size = new System.Drawing.Size(50, 24);
            this.LimitResults.Text = "10";
            // 
            // SaveToList
            // 
            this.SaveToList.Location = new System.Drawing.Point(300, 10);
            this.SaveToList.Name = "SaveToList";
            this.SaveToList.Size = new System.Drawing.Size(200, 60);
            // 
            // BtnAddList
            // 
            this.BtnAddList.Location = new System.Drawing.Point(510, 10);
            this.BtnAddList.Name = "BtnAddList";
            this.BtnAddList.Size = new System.Drawing.Size(85, 28);
            this.BtnAddList.Text = "Add list";
            // 
            // BtnRefreshList
            // 
            this.BtnRefreshList.Location = new System.Drawing.Point(600, 10);
            this.BtnRefreshList.Name = "BtnRefreshList";
            this.BtnRefreshList.Size = new System.Drawing.Size(85, 28);
            this.BtnRefreshList.Text = "Refresh";
            // 
            // BtnOtherOptions
            // 
            this.BtnOtherOptions.Location = new System.Drawing.Point(690, 10);
            this.BtnOtherOptions.Name = "BtnOtherOptions";
            this.BtnOtherOptions.Size = new System.Drawing.Size(85, 28);
            this.BtnOtherOptions.Text = "Options";
            // 
            // BtnActions
            // 
            this.BtnActions.Location = new System.Drawing.Point(780, 10);
            this.BtnActions.Name = "BtnActions";
            this.BtnActions.Size = new System.Drawing.Size(85, 28);
            this.BtnActions.Text = "Actions";
            // 
            // IsDebug
            // 
            this.IsDebug.Location = new System.Drawing.Point(10, 80);
            this.IsDebug.Name = "IsDebug";
            this.IsDebug.Size = new System.Drawing.Size(100, 24);
            this.IsDebug.Text = "Debug";
            // 
            // IsLoadImages
            // 
            this.IsLoadImages.Location = new System.Drawing.Point(110, 80);
            this.IsLoadImages.Name = "IsLoadImages";
            this.IsLoadImages.Size = new System.Drawing.Size(120, 24);
            this.IsLoadImages.Text = "Load images";
            // 
            // BtnProses
            // 
            this.BtnProses.Location = new System.Drawing.Point(240, 78);
            this.BtnProses.Name = "BtnProses";
            this.BtnProses.Size = new System.Drawing.Size(85, 28);
            this.BtnProses.Text = "Process";
            this.BtnProses.Click += new System.EventHandler(this.BtnProses_Click);
            // 
            // BtnContinue
            // 
            this.BtnContinue.Location = new System.Drawing.Point(330, 78);
            this.BtnContinue.Name = "BtnContinue";
            this.BtnContinue.Size = new System.Drawing.Size(85, 28);
            this.BtnContinue.Text = "Continue";
            this.BtnContinue.Visible = false;
            // 
            // BtnExportToExcel
            // 
            this.BtnExportToExcel.Location = new System.Drawing.Point(420, 78);
            this.BtnExportToExcel.Name = "BtnExportToExcel";
            this.BtnExportToExcel.Size = new System.Drawing.Size(85, 28);
            this.BtnExportToExcel.Text = "Export";
            this.BtnExportToExcel.Visible = false;
            // 
            // Progres
            // 
            this.Progres.Location = new System.Drawing.Point(510, 80);
            this.Progres.Name = "Progres";
            this.Progres.Size = new System.Drawing.Size(200, 24);
            this.Progres.Visible = false;
            // 
            // Waiting
            // 
            this.Waiting.Location = new System.Drawing.Point(720, 80);
            this.Waiting.Name = "Waiting";
            this.Waiting.Size = new System.Drawing.Size(100, 24);
            this.Waiting.Visible = false;
            // 
            // GridResult
            // 
            this.GridResult.AllowUserToAddRows = false;
            this.GridResult.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colName,
            this.colPhone,
            this.colCity,
            this.colAddress,
            this.colSearch,
            this.colCountry});
            this.GridResult.Location = new System.Drawing.Point(10, 115);
            this.GridResult.Name = "GridResult";
            this.GridResult.Size = new System.Drawing.Size(960, 250);
            this.colName.HeaderText = "Name";
            this.colPhone.HeaderText = "Phone";
            this.colCity.HeaderText = "City";
            this.colAddress.HeaderText = "Address";
            this.colSearch.HeaderText = "Search";
            this.colCountry.HeaderText = "Country";
            // 
            // GridLog
            // 
            this.GridLog.AllowUserToAddRows = false;
            this.GridLog.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colLogTime,
            this.colLogType,
            this.colLogMessage});
            this.GridLog.Location = new System.Drawing.Point(10, 375);
            this.GridLog.Name = "GridLog";
            this.GridLog.Size = new System.Drawing.Size(960, 150);
            this.colLogTime.HeaderText = "Time";
            this.colLogType.HeaderText = "Type";
            this.colLogMessage.HeaderText = "Message";
            this.colLogMessage.Width = 700;
            // 
            // Browser
            // 
            this.Browser.Location = new System.Drawing.Point(10, 535);
            this.Browser.Name = "Browser";
            this.Browser.Size = new System.Drawing.Size(960, 25);
            // 
            // timerSaveSetting
            // 
            this.timerSaveSetting.Interval = 10000;
            this.timerSaveSetting.Tick += new System.EventHandler(this.timerSaveSetting_Tick);
            // 
            // timerSaveToDb
            // 
            this.timerSaveToDb.Interval = 5000;
            this.timerSaveToDb.Tick += new System.EventHandler(this.timerSaveToDb_Tick);
            // 
            // TimerWaiting
            // 
            this.TimerWaiting.Interval = 1000;
            this.TimerWaiting.Tick += new System.EventHandler(this.TimerWaiting_Tick);
            // 
            // FrmGaldaZo
            // 
            this.ClientSize = new System.Drawing.Size(984, 570);
            this.Controls.Add(this.Category);
            this.Controls.Add(this.LimitResults);
            this.Controls.Add(this.SaveToList);
            this.Controls.Add(this.BtnAddList);
            this.Controls.Add(this.BtnRefreshList);
            this.Controls.Add(this.BtnOtherOptions);
            this.Controls.Add(this.BtnActions);
            this.Controls.Add(this.IsDebug);
            this.Controls.Add(this.IsLoadImages);
            this.Controls.Add(this.BtnProses);
            this.Controls.Add(this.BtnContinue);
            this.Controls.Add(this.BtnExportToExcel);
            this.Controls.Add(this.Progres);
            this.Controls.Add(this.Waiting);
            this.Controls.Add(this.GridResult);
            this.Controls.Add(this.GridLog);
            this.Controls.Add(this.Browser);
            this.Name = "FrmGaldaZo";
            this.Text = "GaldaZo";
            ((System.ComponentModel.ISupportInitialize)(this.GridResult)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.GridLog)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.ComboBox Category;
        private System.Windows.Forms.TextBox LimitResults;
        private Sunny.UI.UIComboTreeView SaveToList;
        private System.Windows.Forms.Button BtnAddList;
        private System.Windows.Forms.Button BtnRefreshList;
        private System.Windows.Forms.Button BtnOtherOptions;
        private System.Windows.Forms.Button BtnActions;
        private System.Windows.Forms.CheckBox IsDebug;
        private System.Windows.Forms.CheckBox IsLoadImages;
        private System.Windows.Forms.Button BtnProses;
        private System.Windows.Forms.Button BtnContinue;
        private System.Windows.Forms.Button BtnExportToExcel;
        private System.Windows.Forms.ProgressBar Progres;
        private System.Windows.Forms.Label Waiting;
        private System.Windows.Forms.DataGridView GridResult;
        private System.Windows.Forms.DataGridViewTextBoxColumn colName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPhone;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCity;
        private System.Windows.Forms.DataGridViewTextBoxColumn colAddress;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSearch;
        private System.Windows.Forms.DataGridViewTextBoxColumn colCountry;
        private System.Windows.Forms.DataGridView GridLog;
        private System.Windows.Forms.DataGridViewTextBoxColumn colLogTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn colLogType;
        private System.Windows.Forms.DataGridViewTextBoxColumn colLogMessage;
        private Obsalin.Shared.Browser Browser;
        private System.Windows.Forms.Timer timerSaveSetting;
        private System.Windows.Forms.Timer timerSaveToDb;
        private System.Windows.Forms.Timer TimerWaiting;
    }
}
