using System.Windows.Forms;

namespace XmlEditer
{
    partial class XmlDataWindow
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public enum EnumGetSaveDataErrorType { None = 0, ColumnNonSet = 1,DataListError = 2 };

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(XmlDataWindow));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            this.CmsCellRightClick = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.CutToolStripMenuItem = new CustomToolStripMenuItem();
            this.CopyToolStripMenuItem = new CustomToolStripMenuItem();
            this.PasteToolStripMenuItem = new CustomToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.SearchToolStripMenuItem = new CustomToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripSeparator();
            this.BackColorChangeToolStripMenuItem = new CustomToolStripMenuItem();
            this.FontColorChangeToolStripMenuItem = new CustomToolStripMenuItem();
            this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripSeparator();
            this.BtnScale = new System.Windows.Forms.Button();
            this.TbrScale = new System.Windows.Forms.TrackBar();
            this.label2 = new CustomLabel();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.ChangeCellColor = new System.Windows.Forms.ToolStripButton();
            this.ChangeFontColor = new System.Windows.Forms.ToolStripButton();
            this.ChangeWrapMode = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.DispDataCard = new System.Windows.Forms.ToolStripButton();
            this.CommentRow = new System.Windows.Forms.ToolStripButton();
            this.TbxCellData = new System.Windows.Forms.TextBox();
            this.XgvViewer = new XmlEditer.XmlGridView();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.MenuItem_Settings = new CustomToolStripMenuItem();
            this.Settings_Separator = new CustomToolStripMenuItem();
            this.CmsColumnRightClick = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.InsertColumnToolStripMenuItem = new CustomToolStripMenuItem();
            this.DeleteColumnToolStripMenuItem = new CustomToolStripMenuItem();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.CmsRowRightClick = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.InsertToolStripMenuItem = new CustomToolStripMenuItem();
            this.InsertEmptyRowToolStripMenuItem = new CustomToolStripMenuItem();
            this.DeleteRowToolStripMenuItem = new CustomToolStripMenuItem();
            this.CommentRowToolStripMenuItem = new CustomToolStripMenuItem();
            this.CmsCellRightClick.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TbrScale)).BeginInit();
            this.toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.XgvViewer)).BeginInit();
            this.menuStrip1.SuspendLayout();
            this.CmsColumnRightClick.SuspendLayout();
            this.CmsRowRightClick.SuspendLayout();
            this.SuspendLayout();
            // 
            // CmsRightClick
            // 
            this.CmsCellRightClick.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.CmsCellRightClick.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.CutToolStripMenuItem,
            this.CopyToolStripMenuItem,
            this.PasteToolStripMenuItem,
            this.toolStripMenuItem1,
            this.SearchToolStripMenuItem,
            this.toolStripMenuItem3,
            this.BackColorChangeToolStripMenuItem,
            this.FontColorChangeToolStripMenuItem,
            this.toolStripMenuItem4});
            this.CmsCellRightClick.Name = "CmsRightClick";
            this.CmsCellRightClick.Size = new System.Drawing.Size(167, 154);
            // 
            // CutToolStripMenuItem
            // 
            this.CutToolStripMenuItem.Format = null;
            this.CutToolStripMenuItem.ItemData = null;
            this.CutToolStripMenuItem.Name = "CutToolStripMenuItem";
            this.CutToolStripMenuItem.Size = new System.Drawing.Size(166, 22);
            this.CutToolStripMenuItem.Text = "切り取り";
            this.CutToolStripMenuItem.TextKey = "Lbl_Cut";
            this.CutToolStripMenuItem.Click += new System.EventHandler(this.CutToolStripMenuItem_Click);
            // 
            // CopyToolStripMenuItem
            // 
            this.CopyToolStripMenuItem.Format = null;
            this.CopyToolStripMenuItem.ItemData = null;
            this.CopyToolStripMenuItem.Name = "CopyToolStripMenuItem";
            this.CopyToolStripMenuItem.Size = new System.Drawing.Size(166, 22);
            this.CopyToolStripMenuItem.Text = "コピー";
            this.CopyToolStripMenuItem.TextKey = "Lbl_Copy";
            this.CopyToolStripMenuItem.Click += new System.EventHandler(this.CopyToolStripMenuItem_Click);
            // 
            // PasteToolStripMenuItem
            // 
            this.PasteToolStripMenuItem.Format = null;
            this.PasteToolStripMenuItem.ItemData = null;
            this.PasteToolStripMenuItem.Name = "PasteToolStripMenuItem";
            this.PasteToolStripMenuItem.Size = new System.Drawing.Size(166, 22);
            this.PasteToolStripMenuItem.Text = "貼り付け";
            this.PasteToolStripMenuItem.TextKey = "Lbl_Paste";
            this.PasteToolStripMenuItem.Click += new System.EventHandler(this.PasteToolStripMenuItem_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(163, 6);
            // 
            // SearchToolStripMenuItem
            // 
            this.SearchToolStripMenuItem.Format = null;
            this.SearchToolStripMenuItem.ItemData = null;
            this.SearchToolStripMenuItem.Name = "SearchToolStripMenuItem";
            this.SearchToolStripMenuItem.Size = new System.Drawing.Size(166, 22);
            this.SearchToolStripMenuItem.Text = "この文字列を検索";
            this.SearchToolStripMenuItem.TextKey = "Lbl_StrSearch";
            this.SearchToolStripMenuItem.Click += new System.EventHandler(this.SearchToolStripMenuItem_Click);
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new System.Drawing.Size(163, 6);
            // 
            // BackColorChangeToolStripMenuItem
            // 
            this.BackColorChangeToolStripMenuItem.Format = null;
            this.BackColorChangeToolStripMenuItem.ItemData = null;
            this.BackColorChangeToolStripMenuItem.Name = "BackColorChangeToolStripMenuItem";
            this.BackColorChangeToolStripMenuItem.Size = new System.Drawing.Size(166, 22);
            this.BackColorChangeToolStripMenuItem.Text = "背景色変更";
            this.BackColorChangeToolStripMenuItem.TextKey = "Lbl_ChangeBackColor";
            this.BackColorChangeToolStripMenuItem.Click += new System.EventHandler(this.BackColorChangeToolStripMenuItem_Click);
            // 
            // FontColorChangeToolStripMenuItem
            // 
            this.FontColorChangeToolStripMenuItem.Format = null;
            this.FontColorChangeToolStripMenuItem.ItemData = null;
            this.FontColorChangeToolStripMenuItem.Name = "FontColorChangeToolStripMenuItem";
            this.FontColorChangeToolStripMenuItem.Size = new System.Drawing.Size(166, 22);
            this.FontColorChangeToolStripMenuItem.Text = "文字色変更";
            this.FontColorChangeToolStripMenuItem.TextKey = "Lbl_ChangeFontColor";
            this.FontColorChangeToolStripMenuItem.Click += new System.EventHandler(this.FontColorChangeToolStripMenuItem_Click);
            // 
            // toolStripMenuItem4
            // 
            this.toolStripMenuItem4.Name = "toolStripMenuItem4";
            this.toolStripMenuItem4.Size = new System.Drawing.Size(163, 6);
            // 
            // BtnScale
            // 
            this.BtnScale.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.BtnScale.BackColor = System.Drawing.Color.Transparent;
            this.BtnScale.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.BtnScale.FlatAppearance.BorderColor = System.Drawing.SystemColors.Control;
            this.BtnScale.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.BtnScale.Location = new System.Drawing.Point(788, 487);
            this.BtnScale.Name = "BtnScale";
            this.BtnScale.Size = new System.Drawing.Size(75, 22);
            this.BtnScale.TabIndex = 12;
            this.BtnScale.Text = "100%";
            this.BtnScale.UseVisualStyleBackColor = false;
            this.BtnScale.Click += new System.EventHandler(this.BtnScale_Click);
            // 
            // TbrScale
            // 
            this.TbrScale.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.TbrScale.AutoSize = false;
            this.TbrScale.Location = new System.Drawing.Point(462, 487);
            this.TbrScale.Maximum = 7;
            this.TbrScale.Name = "TbrScale";
            this.TbrScale.Size = new System.Drawing.Size(320, 22);
            this.TbrScale.SmallChange = 0;
            this.TbrScale.TabIndex = 11;
            this.TbrScale.TabStop = false;
            this.TbrScale.Value = 3;
            this.TbrScale.Scroll += new System.EventHandler(this.TbrScale_Scroll);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Format = null;
            this.label2.Location = new System.Drawing.Point(12, 59);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(77, 12);
            this.label2.TabIndex = 9;
            this.label2.Text = "セルデータ：";
            this.label2.TextKey = "Lbl_CellData";
            // 
            // toolStrip1
            // 
            this.toolStrip1.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.toolStrip1.ImageScalingSize = new System.Drawing.Size(22, 22);
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ChangeCellColor,
            this.ChangeFontColor,
            this.ChangeWrapMode,
            this.toolStripSeparator1,
            this.DispDataCard,
            this.CommentRow});
            this.toolStrip1.Location = new System.Drawing.Point(0, 24);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(864, 29);
            this.toolStrip1.TabIndex = 4;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // ChangeCellColor
            // 
            this.ChangeCellColor.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ChangeCellColor.Image = ((System.Drawing.Image)(resources.GetObject("ChangeCellColor.Image")));
            this.ChangeCellColor.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ChangeCellColor.Name = "ChangeCellColor";
            this.ChangeCellColor.Size = new System.Drawing.Size(26, 26);
            this.ChangeCellColor.Text = "セル色変更";
            this.ChangeCellColor.Click += new System.EventHandler(this.ChangeCellColor_Click);
            // 
            // ChangeFontColor
            // 
            this.ChangeFontColor.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ChangeFontColor.Image = ((System.Drawing.Image)(resources.GetObject("ChangeFontColor.Image")));
            this.ChangeFontColor.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ChangeFontColor.Name = "ChangeFontColor";
            this.ChangeFontColor.Size = new System.Drawing.Size(26, 26);
            this.ChangeFontColor.Text = "文字色変更";
            this.ChangeFontColor.Click += new System.EventHandler(this.ChangeFontColor_Click);
            // 
            // ChangeWrapMode
            // 
            this.ChangeWrapMode.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.ChangeWrapMode.Image = ((System.Drawing.Image)(resources.GetObject("ChangeWrapMode.Image")));
            this.ChangeWrapMode.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ChangeWrapMode.Name = "ChangeWrapMode";
            this.ChangeWrapMode.Size = new System.Drawing.Size(26, 26);
            this.ChangeWrapMode.Text = "折り返し";
            this.ChangeWrapMode.Click += new System.EventHandler(this.ChangeWrapMode_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 29);
            // 
            // DispDataCard
            // 
            this.DispDataCard.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.DispDataCard.Image = ((System.Drawing.Image)(resources.GetObject("DispDataCard.Image")));
            this.DispDataCard.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.DispDataCard.Name = "DispDataCard";
            this.DispDataCard.Size = new System.Drawing.Size(26, 26);
            this.DispDataCard.Text = "カード表示";
            this.DispDataCard.Click += new System.EventHandler(this.DispDataCard_Click);
            // 
            // CommentRow
            // 
            this.CommentRow.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.CommentRow.Image = ((System.Drawing.Image)(resources.GetObject("CommentRow.Image")));
            this.CommentRow.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.CommentRow.Name = "CommentRow";
            this.CommentRow.Size = new System.Drawing.Size(26, 26);
            this.CommentRow.Text = "コメント行";
            this.CommentRow.Click += new System.EventHandler(this.CommentRow_Click);
            // 
            // TbxCellData
            // 
            this.TbxCellData.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.TbxCellData.Location = new System.Drawing.Point(95, 56);
            this.TbxCellData.Name = "TbxCellData";
            this.TbxCellData.Size = new System.Drawing.Size(769, 19);
            this.TbxCellData.TabIndex = 0;
            this.TbxCellData.TabStop = false;
            this.TbxCellData.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.Tbx_PreviewKeyDown);
            // 
            // XgvViewer
            // 
            this.XgvViewer.AllowDrop = true;
            this.XgvViewer.AllowUserToAddRows = false;
            this.XgvViewer.AllowUserToDeleteRows = false;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.Black;
            this.XgvViewer.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle2;
            this.XgvViewer.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.XgvViewer.BackgroundColor = System.Drawing.Color.White;
            this.XgvViewer.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.Disable;
            this.XgvViewer.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.Color.Transparent;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.XgvViewer.DefaultCellStyle = dataGridViewCellStyle4;
            this.XgvViewer.FontSize = 9;
            this.XgvViewer.Location = new System.Drawing.Point(0, 81);
            this.XgvViewer.Name = "XgvViewer";
            this.XgvViewer.RowTemplate.Height = 21;
            this.XgvViewer.Size = new System.Drawing.Size(864, 405);
            this.XgvViewer.TabIndex = 6;
            this.XgvViewer.ZoomScale = 1F;
            this.XgvViewer.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.XgvViewer_CellBeginEdit);
            this.XgvViewer.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.XgvViewer_CellContentClick);
            this.XgvViewer.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.XgvViewer_CellDoubleClick);
            this.XgvViewer.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.XgvViewer_CellEndEdit);
            this.XgvViewer.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.XgvViewer_CellFormatting);
            this.XgvViewer.CellLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.XgvViewer_CellLeave);
            this.XgvViewer.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.XgvViewer_CellMouseClick);
            this.XgvViewer.CellParsing += new System.Windows.Forms.DataGridViewCellParsingEventHandler(this.XgvViewer_CellParsing);
            this.XgvViewer.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.XgvViewer_EditingControlShowing);
            this.XgvViewer.SelectionChanged += new System.EventHandler(this.XgvViewer_SelectionChanged);
            this.XgvViewer.DragDrop += new System.Windows.Forms.DragEventHandler(this.XgvViewer_DragDrop);
            this.XgvViewer.DragEnter += new System.Windows.Forms.DragEventHandler(this.XgvViewer_DragEnter);
            this.XgvViewer.KeyDown += new System.Windows.Forms.KeyEventHandler(this.XgvViewer_KeyDown);
            // 
            // menuStrip1
            // 
            this.menuStrip1.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuItem_Settings});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(864, 24);
            this.menuStrip1.TabIndex = 13;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // MenuItem_Settings
            // 
            this.MenuItem_Settings.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.Settings_Separator});
            this.MenuItem_Settings.Format = "{0}(&S)";
            this.MenuItem_Settings.ItemData = null;
            this.MenuItem_Settings.Name = "MenuItem_Settings";
            this.MenuItem_Settings.Size = new System.Drawing.Size(41, 20);
            this.MenuItem_Settings.Text = "設定";
            this.MenuItem_Settings.TextKey = "Lbl_Settings";
            // 
            // Settings_Separator
            // 
            this.Settings_Separator.Format = null;
            this.Settings_Separator.ItemData = null;
            this.Settings_Separator.Name = "Settings_Separator";
            this.Settings_Separator.Size = new System.Drawing.Size(166, 22);
            this.Settings_Separator.Text = "セパレーター設定";
            this.Settings_Separator.TextKey = "Lbl_SeparateSetting";
            this.Settings_Separator.Click += new System.EventHandler(this.Settings_Separator_Click);
            // 
            // CmsColumnRightClick
            // 
            this.CmsColumnRightClick.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.CmsColumnRightClick.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.InsertColumnToolStripMenuItem,
            this.DeleteColumnToolStripMenuItem});
            this.CmsColumnRightClick.Name = "contextMenuStrip1";
            this.CmsColumnRightClick.Size = new System.Drawing.Size(119, 48);
            // 
            // InsertColumnToolStripMenuItem
            // 
            this.InsertColumnToolStripMenuItem.Format = null;
            this.InsertColumnToolStripMenuItem.ItemData = null;
            this.InsertColumnToolStripMenuItem.Name = "InsertColumnToolStripMenuItem";
            this.InsertColumnToolStripMenuItem.Size = new System.Drawing.Size(118, 22);
            this.InsertColumnToolStripMenuItem.Text = "列の挿入";
            this.InsertColumnToolStripMenuItem.TextKey = "Lbl_InsertColumn";
            this.InsertColumnToolStripMenuItem.Click += new System.EventHandler(this.InsertColumnToolStripMenuItem_Click);
            // 
            // DeleteColumnToolStripMenuItem
            // 
            this.DeleteColumnToolStripMenuItem.Format = null;
            this.DeleteColumnToolStripMenuItem.ItemData = null;
            this.DeleteColumnToolStripMenuItem.Name = "DeleteColumnToolStripMenuItem";
            this.DeleteColumnToolStripMenuItem.Size = new System.Drawing.Size(118, 22);
            this.DeleteColumnToolStripMenuItem.Text = "列の削除";
            this.DeleteColumnToolStripMenuItem.TextKey = "Lbl_DeleteColumn";
            this.DeleteColumnToolStripMenuItem.Click += new System.EventHandler(this.DeleteColumnToolStripMenuItem_Click);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(61, 4);
            // 
            // CmsRowRightClick
            // 
            this.CmsRowRightClick.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.CmsRowRightClick.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.InsertToolStripMenuItem,
            this.InsertEmptyRowToolStripMenuItem,
            this.DeleteRowToolStripMenuItem,
            this.CommentRowToolStripMenuItem});
            this.CmsRowRightClick.Name = "CmsRowRightClick";
            this.CmsRowRightClick.Size = new System.Drawing.Size(215, 92);
            // 
            // InsertToolStripMenuItem
            // 
            this.InsertToolStripMenuItem.Format = null;
            this.InsertToolStripMenuItem.ItemData = null;
            this.InsertToolStripMenuItem.Name = "InsertToolStripMenuItem";
            this.InsertToolStripMenuItem.Size = new System.Drawing.Size(214, 22);
            this.InsertToolStripMenuItem.Text = "コピー行の挿入";
            this.InsertToolStripMenuItem.TextKey = "Lbl_InsertRow";
            this.InsertToolStripMenuItem.Click += new System.EventHandler(this.InsertToolStripMenuItem_Click);
            // 
            // InsertEmptyRowToolStripMenuItem
            // 
            this.InsertEmptyRowToolStripMenuItem.Format = null;
            this.InsertEmptyRowToolStripMenuItem.ItemData = null;
            this.InsertEmptyRowToolStripMenuItem.Name = "InsertEmptyRowToolStripMenuItem";
            this.InsertEmptyRowToolStripMenuItem.Size = new System.Drawing.Size(214, 22);
            this.InsertEmptyRowToolStripMenuItem.Text = "空行の挿入";
            this.InsertEmptyRowToolStripMenuItem.TextKey = "Lbl_InsertEmptyRow";
            this.InsertEmptyRowToolStripMenuItem.Click += new System.EventHandler(this.InsertEmptyRowToolStripMenuItem_Click);
            // 
            // DeleteRowToolStripMenuItem
            // 
            this.DeleteRowToolStripMenuItem.Format = null;
            this.DeleteRowToolStripMenuItem.ItemData = null;
            this.DeleteRowToolStripMenuItem.Name = "DeleteRowToolStripMenuItem";
            this.DeleteRowToolStripMenuItem.Size = new System.Drawing.Size(214, 22);
            this.DeleteRowToolStripMenuItem.Text = "行の削除";
            this.DeleteRowToolStripMenuItem.TextKey = "Lbl_DeleteRow";
            this.DeleteRowToolStripMenuItem.Click += new System.EventHandler(this.DeleteRowToolStripMenuItem_Click);
            // 
            // CommentRowToolStripMenuItem
            // 
            this.CommentRowToolStripMenuItem.Format = null;
            this.CommentRowToolStripMenuItem.ItemData = null;
            this.CommentRowToolStripMenuItem.Name = "CommentRowToolStripMenuItem";
            this.CommentRowToolStripMenuItem.Size = new System.Drawing.Size(214, 22);
            this.CommentRowToolStripMenuItem.Text = "この行をコメント行にする";
            this.CommentRowToolStripMenuItem.TextKey = "Lbl_ChangeCommentRow";
            this.CommentRowToolStripMenuItem.Click += new System.EventHandler(this.CommentRow_Click);
            // 
            // XmlDataWindow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(864, 511);
            this.Controls.Add(this.BtnScale);
            this.Controls.Add(this.TbrScale);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.XgvViewer);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.menuStrip1);
            this.Controls.Add(this.TbxCellData);
            this.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "XmlDataWindow";
            this.Text = "XmlDataWindow";
            this.Activated += new System.EventHandler(this.XmlDataWindow_Activated);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.XmlDataWindow_FormClosing);
            this.Load += new System.EventHandler(this.XmlDataWindow_Load);
            this.CmsCellRightClick.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.TbrScale)).EndInit();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.XgvViewer)).EndInit();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.CmsColumnRightClick.ResumeLayout(false);
            this.CmsRowRightClick.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private TextBox TbxCellData;
        private ToolStrip toolStrip1;
        private ToolStripButton ChangeCellColor;
        private ToolStripButton ChangeFontColor;        
        private XmlGridView XgvViewer;
        private CustomLabel label2;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripButton DispDataCard;
        private ContextMenuStrip CmsCellRightClick;
        private CustomToolStripMenuItem CutToolStripMenuItem;
        private CustomToolStripMenuItem CopyToolStripMenuItem;
        private CustomToolStripMenuItem PasteToolStripMenuItem;
        private ToolStripSeparator toolStripMenuItem1;
        private CustomToolStripMenuItem SearchToolStripMenuItem;
        private ToolStripSeparator toolStripMenuItem3;
        private CustomToolStripMenuItem BackColorChangeToolStripMenuItem;
        private CustomToolStripMenuItem FontColorChangeToolStripMenuItem;
        private TrackBar TbrScale;
        private Button BtnScale;
        private ToolStripButton ChangeWrapMode;
        private ToolStripSeparator toolStripMenuItem4;
        private ToolStripButton CommentRow;
        

        private MenuStrip menuStrip1;
        private CustomToolStripMenuItem MenuItem_Settings;
        private CustomToolStripMenuItem Settings_Separator;
        private ContextMenuStrip CmsColumnRightClick;
        private ContextMenuStrip contextMenuStrip1;
        private CustomToolStripMenuItem InsertColumnToolStripMenuItem;
        private CustomToolStripMenuItem DeleteColumnToolStripMenuItem;
        private ContextMenuStrip CmsRowRightClick;
        private CustomToolStripMenuItem InsertToolStripMenuItem;
        private CustomToolStripMenuItem InsertEmptyRowToolStripMenuItem;
        private CustomToolStripMenuItem DeleteRowToolStripMenuItem;
        private CustomToolStripMenuItem CommentRowToolStripMenuItem;


    }
}
