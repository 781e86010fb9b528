namespace XmlEditer
{
	partial class Main
	{
		private System.ComponentModel.IContainer components = null;
		
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		
		private System.Windows.Forms.MenuStrip menuStrip1;
		private CustomToolStripMenuItem FileFToolStripMenuItem;
		private CustomToolStripMenuItem NewNToolStripMenuItem;
		private CustomToolStripMenuItem OpenOToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
		private CustomToolStripMenuItem SaveSToolStripMenuItem;
		private CustomToolStripMenuItem SaveAsAToolStripMenuItem;
		private CustomToolStripMenuItem EditEToolStripMenuItem;
		private CustomToolStripMenuItem SettingsSToolStripMenuItem;
		private CustomToolStripMenuItem OptionsOToolStripMenuItem;
		private CustomToolStripMenuItem HelpHToolStripMenuItem;
		private CustomToolStripMenuItem Option_Version;
		private CustomToolStripMenuItem Option_Soft;
		private CustomToolStripMenuItem Option_Donation;
		private CustomToolStripMenuItem Donation_Amazon;
		private CustomToolStripMenuItem Donation_PayPal;
		private CustomToolStripMenuItem Help_Help;
		private CustomToolStripMenuItem Settings_BootWindow;
		private CustomToolStripMenuItem Settings_Zoom;
		private CustomToolStripMenuItem Settings_AutoSet;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private CustomToolStripMenuItem File_End;
		private CustomToolStripMenuItem Settings_Indication;
		private CustomToolStripMenuItem Indication_FileLink;
		private CustomToolStripMenuItem FileLink_FullPath;
		private CustomToolStripMenuItem FileLink_FileName;
		private CustomToolStripMenuItem Edit_Undo;
		private CustomToolStripMenuItem Edit_Redo;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
		private CustomToolStripMenuItem Edit_InsertRow;
		private CustomToolStripMenuItem Edit_DeleteRow;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
		private CustomToolStripMenuItem Edit_InsertColumn;
		private CustomToolStripMenuItem Edit_DeleteColumn;
		private CustomToolStripMenuItem Tools_FileUnlocker;
		private CustomToolStripMenuItem customToolStripMenuItem1;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
		private CustomToolStripMenuItem File_Export;
		private CustomToolStripMenuItem Export_Csv;
		private CustomToolStripMenuItem File_Import;
		private CustomToolStripMenuItem Import_Csv;

		#region Windows フォーム デザイナで生成されたコード

		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Main));
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.FileFToolStripMenuItem = new XmlEditer.CustomToolStripMenuItem();
            this.NewNToolStripMenuItem = new XmlEditer.CustomToolStripMenuItem();
            this.OpenOToolStripMenuItem = new XmlEditer.CustomToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.SaveSToolStripMenuItem = new XmlEditer.CustomToolStripMenuItem();
            this.SaveAsAToolStripMenuItem = new XmlEditer.CustomToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.File_Import = new XmlEditer.CustomToolStripMenuItem();
            this.Import_Csv = new XmlEditer.CustomToolStripMenuItem();
            this.File_Export = new XmlEditer.CustomToolStripMenuItem();
            this.Export_Csv = new XmlEditer.CustomToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.File_End = new XmlEditer.CustomToolStripMenuItem();
            this.EditEToolStripMenuItem = new XmlEditer.CustomToolStripMenuItem();
            this.Edit_Undo = new XmlEditer.CustomToolStripMenuItem();
            this.Edit_Redo = new XmlEditer.CustomToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.Edit_InsertRow = new XmlEditer.CustomToolStripMenuItem();
            this.Edit_DeleteRow = new XmlEditer.CustomToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.Edit_InsertColumn = new XmlEditer.CustomToolStripMenuItem();
            this.Edit_DeleteColumn = new XmlEditer.CustomToolStripMenuItem();
            this.SettingsSToolStripMenuItem = new XmlEditer.CustomToolStripMenuItem();
            this.Settings_BootWindow = new XmlEditer.CustomToolStripMenuItem();
            this.Settings_Zoom = new XmlEditer.CustomToolStripMenuItem();
            this.Settings_AutoSet = new XmlEditer.CustomToolStripMenuItem();
            this.Settings_Indication = new XmlEditer.CustomToolStripMenuItem();
            this.Indication_FileLink = new XmlEditer.CustomToolStripMenuItem();
            this.FileLink_FullPath = new XmlEditer.CustomToolStripMenuItem();
            this.FileLink_FileName = new XmlEditer.CustomToolStripMenuItem();
            this.Tools_FileUnlocker = new XmlEditer.CustomToolStripMenuItem();
            this.customToolStripMenuItem1 = new XmlEditer.CustomToolStripMenuItem();
            this.LanguageToolStripMenuItem = new XmlEditer.CustomToolStripMenuItem();
            this.Language_Jp = new XmlEditer.CustomToolStripMenuItem();
            this.Language_En = new XmlEditer.CustomToolStripMenuItem();
            this.OptionsOToolStripMenuItem = new XmlEditer.CustomToolStripMenuItem();
            this.Option_Version = new XmlEditer.CustomToolStripMenuItem();
            this.Option_Soft = new XmlEditer.CustomToolStripMenuItem();
            this.Option_Donation = new XmlEditer.CustomToolStripMenuItem();
            this.Donation_Amazon = new XmlEditer.CustomToolStripMenuItem();
            this.Donation_PayPal = new XmlEditer.CustomToolStripMenuItem();
            this.HelpHToolStripMenuItem = new XmlEditer.CustomToolStripMenuItem();
            this.Help_Help = new XmlEditer.CustomToolStripMenuItem();
            this.menuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.FileFToolStripMenuItem,
            this.EditEToolStripMenuItem,
            this.SettingsSToolStripMenuItem,
            this.Tools_FileUnlocker,
            this.LanguageToolStripMenuItem,
            this.OptionsOToolStripMenuItem,
            this.HelpHToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(546, 24);
            this.menuStrip1.TabIndex = 0;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // FileFToolStripMenuItem
            // 
            this.FileFToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.NewNToolStripMenuItem,
            this.OpenOToolStripMenuItem,
            this.toolStripMenuItem1,
            this.SaveSToolStripMenuItem,
            this.SaveAsAToolStripMenuItem,
            this.toolStripSeparator4,
            this.File_Import,
            this.File_Export,
            this.toolStripSeparator1,
            this.File_End});
            this.FileFToolStripMenuItem.Format = "{0}(&F)";
            this.FileFToolStripMenuItem.ItemData = null;
            this.FileFToolStripMenuItem.Name = "FileFToolStripMenuItem";
            this.FileFToolStripMenuItem.Size = new System.Drawing.Size(59, 20);
            this.FileFToolStripMenuItem.Text = "File(&F)";
            this.FileFToolStripMenuItem.TextKey = "Lbl_File";
            // 
            // NewNToolStripMenuItem
            // 
            this.NewNToolStripMenuItem.Format = "{0}(&N)";
            this.NewNToolStripMenuItem.ItemData = null;
            this.NewNToolStripMenuItem.Name = "NewNToolStripMenuItem";
            this.NewNToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.N)));
            this.NewNToolStripMenuItem.Size = new System.Drawing.Size(202, 22);
            this.NewNToolStripMenuItem.Text = "新規作成(&N)";
            this.NewNToolStripMenuItem.TextKey = "Lbl_New";
            this.NewNToolStripMenuItem.Click += new System.EventHandler(this.NewNToolStripMenuItem_Click);
            // 
            // OpenOToolStripMenuItem
            // 
            this.OpenOToolStripMenuItem.Format = "{0}(&O)...";
            this.OpenOToolStripMenuItem.ItemData = null;
            this.OpenOToolStripMenuItem.Name = "OpenOToolStripMenuItem";
            this.OpenOToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.O)));
            this.OpenOToolStripMenuItem.Size = new System.Drawing.Size(202, 22);
            this.OpenOToolStripMenuItem.Text = "開く(&O)...";
            this.OpenOToolStripMenuItem.TextKey = "Lbl_Open";
            this.OpenOToolStripMenuItem.Click += new System.EventHandler(this.OpenOToolStripMenuItem_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(199, 6);
            // 
            // SaveSToolStripMenuItem
            // 
            this.SaveSToolStripMenuItem.Format = "{0}(&S)";
            this.SaveSToolStripMenuItem.ItemData = null;
            this.SaveSToolStripMenuItem.Name = "SaveSToolStripMenuItem";
            this.SaveSToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S)));
            this.SaveSToolStripMenuItem.Size = new System.Drawing.Size(202, 22);
            this.SaveSToolStripMenuItem.Text = "上書き保存(&S)";
            this.SaveSToolStripMenuItem.TextKey = "Lbl_Save";
            this.SaveSToolStripMenuItem.Click += new System.EventHandler(this.SaveSToolStripMenuItem_Click);
            // 
            // SaveAsAToolStripMenuItem
            // 
            this.SaveAsAToolStripMenuItem.Format = "{0}(&A)...";
            this.SaveAsAToolStripMenuItem.ItemData = null;
            this.SaveAsAToolStripMenuItem.Name = "SaveAsAToolStripMenuItem";
            this.SaveAsAToolStripMenuItem.Size = new System.Drawing.Size(202, 22);
            this.SaveAsAToolStripMenuItem.Text = "名前を付けて保存(&A)...";
            this.SaveAsAToolStripMenuItem.TextKey = "Lbl_SaveAs";
            this.SaveAsAToolStripMenuItem.Click += new System.EventHandler(this.SaveAsAToolStripMenuItem_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(199, 6);
            // 
            // File_Import
            // 
            this.File_Import.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.Import_Csv});
            this.File_Import.Format = null;
            this.File_Import.ItemData = null;
            this.File_Import.Name = "File_Import";
            this.File_Import.Size = new System.Drawing.Size(202, 22);
            this.File_Import.Text = "インポート";
            this.File_Import.TextKey = "Lbl_Inport";
            // 
            // Import_Csv
            // 
            this.Import_Csv.Format = null;
            this.Import_Csv.ItemData = null;
            this.Import_Csv.Name = "Import_Csv";
            this.Import_Csv.Size = new System.Drawing.Size(214, 22);
            this.Import_Csv.Text = "CSV(カンマ区切り)(*.csv)";
            this.Import_Csv.TextKey = "Lbl_Csv";
            this.Import_Csv.Click += new System.EventHandler(this.Import_Csv_Click);
            // 
            // File_Export
            // 
            this.File_Export.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.Export_Csv});
            this.File_Export.Format = null;
            this.File_Export.ItemData = null;
            this.File_Export.Name = "File_Export";
            this.File_Export.Size = new System.Drawing.Size(202, 22);
            this.File_Export.Text = "エクスポート";
            this.File_Export.TextKey = "Lbl_Export";
            // 
            // Export_Csv
            // 
            this.Export_Csv.Format = null;
            this.Export_Csv.ItemData = null;
            this.Export_Csv.Name = "Export_Csv";
            this.Export_Csv.Size = new System.Drawing.Size(214, 22);
            this.Export_Csv.Text = "CSV(カンマ区切り)(*.csv)";
            this.Export_Csv.TextKey = "Lbl_Csv";
            this.Export_Csv.Click += new System.EventHandler(this.Export_Csv_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(199, 6);
            // 
            // File_End
            // 
            this.File_End.Format = "{0}(&X)";
            this.File_End.ItemData = null;
            this.File_End.Name = "File_End";
            this.File_End.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Alt) 
            | System.Windows.Forms.Keys.F4)));
            this.File_End.Size = new System.Drawing.Size(202, 22);
            this.File_End.Text = "終了";
            this.File_End.TextKey = "Lbl_End";
            this.File_End.Click += new System.EventHandler(this.File_End_Click);
            // 
            // EditEToolStripMenuItem
            // 
            this.EditEToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.Edit_Undo,
            this.Edit_Redo,
            this.toolStripSeparator2,
            this.Edit_InsertRow,
            this.Edit_DeleteRow,
            this.toolStripSeparator3,
            this.Edit_InsertColumn,
            this.Edit_DeleteColumn});
            this.EditEToolStripMenuItem.Format = "{0}(&E)";
            this.EditEToolStripMenuItem.ItemData = null;
            this.EditEToolStripMenuItem.Name = "EditEToolStripMenuItem";
            this.EditEToolStripMenuItem.Size = new System.Drawing.Size(59, 20);
            this.EditEToolStripMenuItem.Text = "Edit(&E)";
            this.EditEToolStripMenuItem.TextKey = "Lbl_Edit";
            // 
            // Edit_Undo
            // 
            this.Edit_Undo.Format = null;
            this.Edit_Undo.ItemData = null;
            this.Edit_Undo.Name = "Edit_Undo";
            this.Edit_Undo.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Z)));
            this.Edit_Undo.Size = new System.Drawing.Size(225, 22);
            this.Edit_Undo.Text = "Undo";
            this.Edit_Undo.TextKey = "Lbl_Undo";
            this.Edit_Undo.Click += new System.EventHandler(this.Edit_Undo_Click);
            // 
            // Edit_Redo
            // 
            this.Edit_Redo.Format = null;
            this.Edit_Redo.ItemData = null;
            this.Edit_Redo.Name = "Edit_Redo";
            this.Edit_Redo.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Y)));
            this.Edit_Redo.Size = new System.Drawing.Size(225, 22);
            this.Edit_Redo.Text = "Redo";
            this.Edit_Redo.TextKey = "Lbl_Redo";
            this.Edit_Redo.Click += new System.EventHandler(this.Edit_Redo_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(222, 6);
            // 
            // Edit_InsertRow
            // 
            this.Edit_InsertRow.Format = null;
            this.Edit_InsertRow.ItemData = null;
            this.Edit_InsertRow.Name = "Edit_InsertRow";
            this.Edit_InsertRow.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.I)));
            this.Edit_InsertRow.Size = new System.Drawing.Size(225, 22);
            this.Edit_InsertRow.Text = "Insert Row";
            this.Edit_InsertRow.TextKey = "Lbl_InsertRow";
            this.Edit_InsertRow.Click += new System.EventHandler(this.Edit_InsertRow_Click);
            // 
            // Edit_DeleteRow
            // 
            this.Edit_DeleteRow.Format = null;
            this.Edit_DeleteRow.ItemData = null;
            this.Edit_DeleteRow.Name = "Edit_DeleteRow";
            this.Edit_DeleteRow.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.D)));
            this.Edit_DeleteRow.Size = new System.Drawing.Size(225, 22);
            this.Edit_DeleteRow.Text = "Delete Row";
            this.Edit_DeleteRow.TextKey = "Lbl_DeleteRow";
            this.Edit_DeleteRow.Click += new System.EventHandler(this.Edit_DeleteRow_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(222, 6);
            // 
            // Edit_InsertColumn
            // 
            this.Edit_InsertColumn.Format = null;
            this.Edit_InsertColumn.ItemData = null;
            this.Edit_InsertColumn.Name = "Edit_InsertColumn";
            this.Edit_InsertColumn.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift) 
            | System.Windows.Forms.Keys.I)));
            this.Edit_InsertColumn.Size = new System.Drawing.Size(225, 22);
            this.Edit_InsertColumn.Text = "Insert Column";
            this.Edit_InsertColumn.TextKey = "Lbl_InsertColumn";
            this.Edit_InsertColumn.Click += new System.EventHandler(this.Edit_InsertColumn_Click);
            // 
            // Edit_DeleteColumn
            // 
            this.Edit_DeleteColumn.Format = null;
            this.Edit_DeleteColumn.ItemData = null;
            this.Edit_DeleteColumn.Name = "Edit_DeleteColumn";
            this.Edit_DeleteColumn.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift) 
            | System.Windows.Forms.Keys.D)));
            this.Edit_DeleteColumn.Size = new System.Drawing.Size(225, 22);
            this.Edit_DeleteColumn.Text = "Delete Column";
            this.Edit_DeleteColumn.TextKey = "Lbl_DeleteColumn";
            this.Edit_DeleteColumn.Click += new System.EventHandler(this.Edit_DeleteColumn_Click);
            // 
            // SettingsSToolStripMenuItem
            // 
            this.SettingsSToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.Settings_BootWindow,
            this.Settings_Zoom,
            this.Settings_AutoSet,
            this.Settings_Indication});
            this.SettingsSToolStripMenuItem.Format = "{0}(&S)";
            this.SettingsSToolStripMenuItem.ItemData = null;
            this.SettingsSToolStripMenuItem.Name = "SettingsSToolStripMenuItem";
            this.SettingsSToolStripMenuItem.Size = new System.Drawing.Size(83, 20);
            this.SettingsSToolStripMenuItem.Text = "Settings(&S)";
            this.SettingsSToolStripMenuItem.TextKey = "Lbl_Settings";
            // 
            // Settings_BootWindow
            // 
            this.Settings_BootWindow.Format = null;
            this.Settings_BootWindow.ItemData = null;
            this.Settings_BootWindow.Name = "Settings_BootWindow";
            this.Settings_BootWindow.Size = new System.Drawing.Size(190, 22);
            this.Settings_BootWindow.Text = "BootWindow";
            this.Settings_BootWindow.TextKey = "Lbl_BootWindow";
            this.Settings_BootWindow.Click += new System.EventHandler(this.Settings_BootWindow_Click);
            // 
            // Settings_Zoom
            // 
            this.Settings_Zoom.Format = null;
            this.Settings_Zoom.ItemData = null;
            this.Settings_Zoom.Name = "Settings_Zoom";
            this.Settings_Zoom.Size = new System.Drawing.Size(190, 22);
            this.Settings_Zoom.Text = "Zoom";
            this.Settings_Zoom.TextKey = "Lbl_Zoom";
            // 
            // Settings_AutoSet
            // 
            this.Settings_AutoSet.Format = null;
            this.Settings_AutoSet.ItemData = null;
            this.Settings_AutoSet.Name = "Settings_AutoSet";
            this.Settings_AutoSet.Size = new System.Drawing.Size(190, 22);
            this.Settings_AutoSet.Text = "Culumn Name Auto Set";
            this.Settings_AutoSet.TextKey = "Lbl_CulumnNameAutoSet";
            this.Settings_AutoSet.Click += new System.EventHandler(this.Settings_AutoSet_Click);
            // 
            // Settings_Indication
            // 
            this.Settings_Indication.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.Indication_FileLink});
            this.Settings_Indication.Format = null;
            this.Settings_Indication.ItemData = null;
            this.Settings_Indication.Name = "Settings_Indication";
            this.Settings_Indication.Size = new System.Drawing.Size(190, 22);
            this.Settings_Indication.Text = "Indication Setting";
            this.Settings_Indication.TextKey = "Lbl_IndicationSetting";
            // 
            // Indication_FileLink
            // 
            this.Indication_FileLink.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.FileLink_FullPath,
            this.FileLink_FileName});
            this.Indication_FileLink.Format = null;
            this.Indication_FileLink.ItemData = null;
            this.Indication_FileLink.Name = "Indication_FileLink";
            this.Indication_FileLink.Size = new System.Drawing.Size(124, 22);
            this.Indication_FileLink.Text = "File Link";
            this.Indication_FileLink.TextKey = "Lbl_FileLink";
            // 
            // FileLink_FullPath
            // 
            this.FileLink_FullPath.Format = null;
            this.FileLink_FullPath.ItemData = "FullPath";
            this.FileLink_FullPath.Name = "FileLink_FullPath";
            this.FileLink_FullPath.Size = new System.Drawing.Size(124, 22);
            this.FileLink_FullPath.Text = "Full Path";
            this.FileLink_FullPath.TextKey = "Lbl_FullPath";
            this.FileLink_FullPath.Click += new System.EventHandler(this.FileLink_Click);
            // 
            // FileLink_FileName
            // 
            this.FileLink_FileName.Format = null;
            this.FileLink_FileName.ItemData = "FileName";
            this.FileLink_FileName.Name = "FileLink_FileName";
            this.FileLink_FileName.Size = new System.Drawing.Size(124, 22);
            this.FileLink_FileName.Text = "File Name";
            this.FileLink_FileName.TextKey = "Lbl_FileName";
            this.FileLink_FileName.Click += new System.EventHandler(this.FileLink_Click);
            // 
            // Tools_FileUnlocker
            // 
            this.Tools_FileUnlocker.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.customToolStripMenuItem1});
            this.Tools_FileUnlocker.Format = "{0}(&T)";
            this.Tools_FileUnlocker.ItemData = null;
            this.Tools_FileUnlocker.Name = "Tools_FileUnlocker";
            this.Tools_FileUnlocker.Size = new System.Drawing.Size(65, 20);
            this.Tools_FileUnlocker.Text = "Tools(&T)";
            this.Tools_FileUnlocker.TextKey = "Lbl_Tools";
            // 
            // customToolStripMenuItem1
            // 
            this.customToolStripMenuItem1.Format = null;
            this.customToolStripMenuItem1.ItemData = null;
            this.customToolStripMenuItem1.Name = "customToolStripMenuItem1";
            this.customToolStripMenuItem1.Size = new System.Drawing.Size(148, 22);
            this.customToolStripMenuItem1.Text = "File Unlocker";
            this.customToolStripMenuItem1.TextKey = "Lbl_FileUnlocker";
            this.customToolStripMenuItem1.Click += new System.EventHandler(this.Tools_FileUnlocker_Click);
            // 
            // LanguageToolStripMenuItem
            // 
            this.LanguageToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.Language_Jp,
            this.Language_En});
            this.LanguageToolStripMenuItem.Format = "{0}(&L)";
            this.LanguageToolStripMenuItem.ItemData = null;
            this.LanguageToolStripMenuItem.Name = "LanguageToolStripMenuItem";
            this.LanguageToolStripMenuItem.Size = new System.Drawing.Size(83, 20);
            this.LanguageToolStripMenuItem.Text = "Language(&L)";
            this.LanguageToolStripMenuItem.TextKey = "Lbl_Language";
            // 
            // Language_Jp
            // 
            this.Language_Jp.Format = null;
            this.Language_Jp.ItemData = "Jp";
            this.Language_Jp.Name = "Language_Jp";
            this.Language_Jp.Size = new System.Drawing.Size(214, 22);
            this.Language_Jp.Text = "customToolStripMenuItem2";
            this.Language_Jp.TextKey = "Lbl_Jp";
            this.Language_Jp.Click += new System.EventHandler(this.Language_Click);
            // 
            // Language_En
            // 
            this.Language_En.Format = null;
            this.Language_En.ItemData = "En";
            this.Language_En.Name = "Language_En";
            this.Language_En.Size = new System.Drawing.Size(214, 22);
            this.Language_En.Text = "customToolStripMenuItem3";
            this.Language_En.TextKey = "Lbl_En";
            this.Language_En.Click += new System.EventHandler(this.Language_Click);
            // 
            // OptionsOToolStripMenuItem
            // 
            this.OptionsOToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.Option_Version,
            this.Option_Soft,
            this.Option_Donation});
            this.OptionsOToolStripMenuItem.Format = "{0}(&O)";
            this.OptionsOToolStripMenuItem.ItemData = null;
            this.OptionsOToolStripMenuItem.Name = "OptionsOToolStripMenuItem";
            this.OptionsOToolStripMenuItem.Size = new System.Drawing.Size(77, 20);
            this.OptionsOToolStripMenuItem.Text = "Options(&O)";
            this.OptionsOToolStripMenuItem.TextKey = "Lbl_Options";
            // 
            // Option_Version
            // 
            this.Option_Version.Format = null;
            this.Option_Version.ItemData = null;
            this.Option_Version.Name = "Option_Version";
            this.Option_Version.Size = new System.Drawing.Size(118, 22);
            this.Option_Version.Text = "Version";
            this.Option_Version.TextKey = "Lbl_Version";
            this.Option_Version.Click += new System.EventHandler(this.Option_Version_Click);
            // 
            // Option_Soft
            // 
            this.Option_Soft.Format = null;
            this.Option_Soft.ItemData = null;
            this.Option_Soft.Name = "Option_Soft";
            this.Option_Soft.Size = new System.Drawing.Size(118, 22);
            this.Option_Soft.Text = "Soft";
            this.Option_Soft.TextKey = "Lbl_Soft";
            this.Option_Soft.Click += new System.EventHandler(this.Option_Soft_Click);
            // 
            // Option_Donation
            // 
            this.Option_Donation.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.Donation_Amazon,
            this.Donation_PayPal});
            this.Option_Donation.Format = null;
            this.Option_Donation.ItemData = null;
            this.Option_Donation.Name = "Option_Donation";
            this.Option_Donation.Size = new System.Drawing.Size(118, 22);
            this.Option_Donation.Text = "Donation";
            this.Option_Donation.TextKey = "Lbl_Donation";
            // 
            // Donation_Amazon
            // 
            this.Donation_Amazon.Format = null;
            this.Donation_Amazon.ItemData = null;
            this.Donation_Amazon.Name = "Donation_Amazon";
            this.Donation_Amazon.Size = new System.Drawing.Size(106, 22);
            this.Donation_Amazon.Text = "Amazon";
            this.Donation_Amazon.TextKey = "Lbl_Amazon";
            this.Donation_Amazon.Click += new System.EventHandler(this.Donation_Amazon_Click);
            // 
            // Donation_PayPal
            // 
            this.Donation_PayPal.Format = null;
            this.Donation_PayPal.ItemData = null;
            this.Donation_PayPal.Name = "Donation_PayPal";
            this.Donation_PayPal.Size = new System.Drawing.Size(106, 22);
            this.Donation_PayPal.Text = "PayPal";
            this.Donation_PayPal.TextKey = "Lbl_PayPal";
            this.Donation_PayPal.Click += new System.EventHandler(this.Donation_PayPal_Click);
            // 
            // HelpHToolStripMenuItem
            // 
            this.HelpHToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.Help_Help});
            this.HelpHToolStripMenuItem.Format = "{0}(&H)";
            this.HelpHToolStripMenuItem.ItemData = null;
            this.HelpHToolStripMenuItem.Name = "HelpHToolStripMenuItem";
            this.HelpHToolStripMenuItem.Size = new System.Drawing.Size(59, 20);
            this.HelpHToolStripMenuItem.Text = "Help(&H)";
            this.HelpHToolStripMenuItem.TextKey = "Lbl_Help";
            // 
            // Help_Help
            // 
            this.Help_Help.Format = null;
            this.Help_Help.ItemData = null;
            this.Help_Help.Name = "Help_Help";
            this.Help_Help.Size = new System.Drawing.Size(94, 22);
            this.Help_Help.Text = "Help";
            this.Help_Help.TextKey = "Lbl_Help";
            this.Help_Help.Click += new System.EventHandler(this.Help_Help_Click);
            // 
            // Main
            // 
            this.AllowDrop = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(546, 26);
            this.Controls.Add(this.menuStrip1);
            this.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "Main";
            this.Text = "GP-EDIT";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Main_FormClosing);
            this.Load += new System.EventHandler(this.Main_Load);
            this.Shown += new System.EventHandler(this.Main_Shown);
            this.DragDrop += new System.Windows.Forms.DragEventHandler(this.Main_DragDrop);
            this.DragEnter += new System.Windows.Forms.DragEventHandler(this.Main_DragEnter);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion
        private CustomToolStripMenuItem LanguageToolStripMenuItem;
        private CustomToolStripMenuItem Language_Jp;
        private CustomToolStripMenuItem Language_En;
    }
}
