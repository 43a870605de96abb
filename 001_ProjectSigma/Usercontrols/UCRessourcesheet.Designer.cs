namespace ObroBex.Usercontrols
{
    partial class UCRessourcesheet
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            PlexityHide.GTP.CellLayout cellLayout1 = new PlexityHide.GTP.CellLayout();
            PlexityHide.GTP.LineOption lineOption1 = new PlexityHide.GTP.LineOption();
            PlexityHide.GTP.LineOption lineOption2 = new PlexityHide.GTP.LineOption();
            PlexityHide.GTP.LineOption lineOption3 = new PlexityHide.GTP.LineOption();
            PlexityHide.GTP.LineOption lineOption4 = new PlexityHide.GTP.LineOption();
            PlexityHide.GTP.GridColumn gridColumn1 = new PlexityHide.GTP.GridColumn();
            PlexityHide.GTP.GridColumn gridColumn2 = new PlexityHide.GTP.GridColumn();
            PlexityHide.GTP.GridColumn gridColumn3 = new PlexityHide.GTP.GridColumn();
            PlexityHide.GTP.GridColumn gridColumn4 = new PlexityHide.GTP.GridColumn();
            PlexityHide.GTP.GridColumn gridColumn5 = new PlexityHide.GTP.GridColumn();
            PlexityHide.GTP.GridColumn gridColumn6 = new PlexityHide.GTP.GridColumn();
            PlexityHide.GTP.GridColumn gridColumn7 = new PlexityHide.GTP.GridColumn();
            PlexityHide.GTP.GridColumn gridColumn8 = new PlexityHide.GTP.GridColumn();
            PlexityHide.GTP.GridColumn gridColumn9 = new PlexityHide.GTP.GridColumn();
            this.ressoursesheet = new PlexityHide.GTP.Grid(this.components);
            this.SuspendLayout();
            // 
            // ressoursesheet
            // 
            this.ressoursesheet.AllowRowResize = true;
            this.ressoursesheet.AutoCreateColumnsFromDataset = false;
            this.ressoursesheet.BackColor = System.Drawing.Color.White;
            this.ressoursesheet.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.ressoursesheet.BottomColor = System.Drawing.Color.White;
            cellLayout1.BackgroundColor = System.Drawing.Color.White;
            cellLayout1.BackgroundUse = false;
            cellLayout1.DateTimeFormat = null;
            cellLayout1.DeSelectedColor = System.Drawing.SystemColors.Highlight;
            cellLayout1.EndEllipsis = false;
            cellLayout1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            cellLayout1.FontColor = System.Drawing.SystemColors.ControlText;
            cellLayout1.FontColorSelected = System.Drawing.SystemColors.HighlightText;
            cellLayout1.HeaderBackgroundColor = System.Drawing.SystemColors.ControlDark;
            cellLayout1.HeaderBackgroundGradiantColor = System.Drawing.SystemColors.ControlLight;
            cellLayout1.HorzAlign = System.Drawing.StringAlignment.Near;
            cellLayout1.ImageIndex_Select = -1;
            cellLayout1.ImageIndex_UnSelect = -1;
            lineOption1.Color = System.Drawing.Color.LightGray;
            lineOption1.Use = true;
            lineOption1.Width = 1;
            cellLayout1.LineBottom = lineOption1;
            lineOption2.Color = System.Drawing.Color.LightGray;
            lineOption2.Use = false;
            lineOption2.Width = 1;
            cellLayout1.LineLeft = lineOption2;
            lineOption3.Color = System.Drawing.Color.LightGray;
            lineOption3.Use = true;
            lineOption3.Width = 1;
            cellLayout1.LineRight = lineOption3;
            lineOption4.Color = System.Drawing.Color.LightGray;
            lineOption4.Use = false;
            lineOption4.Width = 1;
            cellLayout1.LineTop = lineOption4;
            cellLayout1.MinHeight = 19;
            cellLayout1.Name = "Default";
            cellLayout1.Padding = new System.Drawing.Rectangle(0, 0, 0, 0);
            cellLayout1.SelectedColor = System.Drawing.SystemColors.Highlight;
            cellLayout1.Spacing = new System.Drawing.Rectangle(0, 0, 0, 0);
            cellLayout1.VertAlign = System.Drawing.StringAlignment.Near;
            this.ressoursesheet.CellLayouts.Add(cellLayout1);
            gridColumn1.AllowMove = false;
            gridColumn1.AllowResize = true;
            gridColumn1.ColumnDerivedFromDS = false;
            gridColumn1.CurrentSortState = 0;
            gridColumn1.DataSourceColumn = null;
            gridColumn1.DataSourceColumnType = null;
            gridColumn1.DesiredSize = 0;
            gridColumn1.Hide = false;
            gridColumn1.LayoutName = "Default";
            gridColumn1.ReadOnly = true;
            gridColumn1.SortEnable = false;
            gridColumn1.Title = "Id";
            gridColumn1.Tree = false;
            gridColumn1.Type = PlexityHide.GTP.CellType.SingleText;
            gridColumn1.Width = 50;
            gridColumn1.WrapHeaderText = false;
            gridColumn2.AllowMove = false;
            gridColumn2.AllowResize = true;
            gridColumn2.ColumnDerivedFromDS = false;
            gridColumn2.CurrentSortState = 0;
            gridColumn2.DataSourceColumn = null;
            gridColumn2.DataSourceColumnType = null;
            gridColumn2.DesiredSize = 0;
            gridColumn2.Hide = false;
            gridColumn2.LayoutName = "Default";
            gridColumn2.ReadOnly = false;
            gridColumn2.SortEnable = false;
            gridColumn2.Title = "Name";
            gridColumn2.Tree = false;
            gridColumn2.Type = PlexityHide.GTP.CellType.SingleText;
            gridColumn2.Width = 100;
            gridColumn2.WrapHeaderText = false;
            gridColumn3.AllowMove = false;
            gridColumn3.AllowResize = true;
            gridColumn3.ColumnDerivedFromDS = false;
            gridColumn3.CurrentSortState = 0;
            gridColumn3.DataSourceColumn = null;
            gridColumn3.DataSourceColumnType = null;
            gridColumn3.DesiredSize = 0;
            gridColumn3.Hide = false;
            gridColumn3.LayoutName = "Default";
            gridColumn3.ReadOnly = false;
            gridColumn3.SortEnable = false;
            gridColumn3.Title = "Last Name";
            gridColumn3.Tree = false;
            gridColumn3.Type = PlexityHide.GTP.CellType.SingleText;
            gridColumn3.Width = 150;
            gridColumn3.WrapHeaderText = false;
            gridColumn4.AllowMove = false;
            gridColumn4.AllowResize = true;
            gridColumn4.ColumnDerivedFromDS = false;
            gridColumn4.CurrentSortState = 0;
            gridColumn4.DataSourceColumn = null;
            gridColumn4.DataSourceColumnType = null;
            gridColumn4.DesiredSize = 0;
            gridColumn4.Hide = false;
            gridColumn4.LayoutName = "Default";
            gridColumn4.ReadOnly = false;
            gridColumn4.SortEnable = false;
            gridColumn4.Title = "Initials";
            gridColumn4.Tree = false;
            gridColumn4.Type = PlexityHide.GTP.CellType.SingleText;
            gridColumn4.Width = 50;
            gridColumn4.WrapHeaderText = false;
            gridColumn5.AllowMove = false;
            gridColumn5.AllowResize = true;
            gridColumn5.ColumnDerivedFromDS = false;
            gridColumn5.CurrentSortState = 0;
            gridColumn5.DataSourceColumn = null;
            gridColumn5.DataSourceColumnType = null;
            gridColumn5.DesiredSize = 0;
            gridColumn5.Hide = false;
            gridColumn5.LayoutName = "Default";
            gridColumn5.ReadOnly = false;
            gridColumn5.SortEnable = false;
            gridColumn5.Title = "Hourly rate";
            gridColumn5.Tree = false;
            gridColumn5.Type = PlexityHide.GTP.CellType.SingleText;
            gridColumn5.Width = 80;
            gridColumn5.WrapHeaderText = false;
            gridColumn6.AllowMove = false;
            gridColumn6.AllowResize = true;
            gridColumn6.ColumnDerivedFromDS = false;
            gridColumn6.CurrentSortState = 0;
            gridColumn6.DataSourceColumn = null;
            gridColumn6.DataSourceColumnType = null;
            gridColumn6.DesiredSize = 0;
            gridColumn6.Hide = false;
            gridColumn6.LayoutName = "Default";
            gridColumn6.ReadOnly = false;
            gridColumn6.SortEnable = false;
            gridColumn6.Title = "Currency";
            gridColumn6.Tree = false;
            gridColumn6.Type = PlexityHide.GTP.CellType.SingleText;
            gridColumn6.Width = 50;
            gridColumn6.WrapHeaderText = false;
            gridColumn7.AllowMove = false;
            gridColumn7.AllowResize = true;
            gridColumn7.ColumnDerivedFromDS = false;
            gridColumn7.CurrentSortState = 0;
            gridColumn7.DataSourceColumn = null;
            gridColumn7.DataSourceColumnType = null;
            gridColumn7.DesiredSize = 0;
            gridColumn7.Hide = false;
            gridColumn7.LayoutName = "Default";
            gridColumn7.ReadOnly = false;
            gridColumn7.SortEnable = false;
            gridColumn7.Title = "Currency Rate";
            gridColumn7.Tree = false;
            gridColumn7.Type = PlexityHide.GTP.CellType.SingleText;
            gridColumn7.Width = 80;
            gridColumn7.WrapHeaderText = false;
            gridColumn8.AllowMove = false;
            gridColumn8.AllowResize = true;
            gridColumn8.ColumnDerivedFromDS = false;
            gridColumn8.CurrentSortState = 0;
            gridColumn8.DataSourceColumn = null;
            gridColumn8.DataSourceColumnType = null;
            gridColumn8.DesiredSize = 0;
            gridColumn8.Hide = false;
            gridColumn8.LayoutName = "Default";
            gridColumn8.ReadOnly = false;
            gridColumn8.SortEnable = false;
            gridColumn8.Title = "Is Generic";
            gridColumn8.Tree = false;
            gridColumn8.Type = PlexityHide.GTP.CellType.ComboText;
            gridColumn8.Width = 80;
            gridColumn8.WrapHeaderText = false;
            gridColumn9.AllowMove = true;
            gridColumn9.AllowResize = true;
            gridColumn9.ColumnDerivedFromDS = false;
            gridColumn9.CurrentSortState = 0;
            gridColumn9.DataSourceColumn = null;
            gridColumn9.DataSourceColumnType = null;
            gridColumn9.DesiredSize = 0;
            gridColumn9.Hide = true;
            gridColumn9.LayoutName = "Default";
            gridColumn9.ReadOnly = false;
            gridColumn9.SortEnable = false;
            gridColumn9.Title = "Type";
            gridColumn9.Tree = false;
            gridColumn9.Type = PlexityHide.GTP.CellType.ComboText;
            gridColumn9.Width = 150;
            gridColumn9.WrapHeaderText = false;
            this.ressoursesheet.Columns.Add(gridColumn1);
            this.ressoursesheet.Columns.Add(gridColumn2);
            this.ressoursesheet.Columns.Add(gridColumn3);
            this.ressoursesheet.Columns.Add(gridColumn4);
            this.ressoursesheet.Columns.Add(gridColumn5);
            this.ressoursesheet.Columns.Add(gridColumn6);
            this.ressoursesheet.Columns.Add(gridColumn7);
            this.ressoursesheet.Columns.Add(gridColumn8);
            this.ressoursesheet.Columns.Add(gridColumn9);
            this.ressoursesheet.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ressoursesheet.DrawPyjamas = true;
            this.ressoursesheet.FlipView = false;
            this.ressoursesheet.FocusedCell = null;
            this.ressoursesheet.HasHeader = true;
            this.ressoursesheet.ImageList = null;
            this.ressoursesheet.Location = new System.Drawing.Point(0, 0);
            this.ressoursesheet.MinWidthOfFlipViewColumns = 20;
            this.ressoursesheet.Name = "ressoursesheet";
            this.ressoursesheet.PrintStartNodeForNextPage = null;
            this.ressoursesheet.PyjamasColor = System.Drawing.SystemColors.ControlLightLight;
            this.ressoursesheet.PyjamasGradientColor = System.Drawing.SystemColors.ControlLightLight;
            this.ressoursesheet.RootNodes_DataMember = null;
            this.ressoursesheet.RootNodes_DataSource = null;
            this.ressoursesheet.SelectNewdataBoundRows = false;
            this.ressoursesheet.SelectNewdataBoundRows_KeepColumn = true;
            this.ressoursesheet.Size = new System.Drawing.Size(919, 404);
            this.ressoursesheet.StepCellOnTab = true;
            this.ressoursesheet.TabIndex = 0;
            this.ressoursesheet.Text = "grid1";
            this.ressoursesheet.TreeLevelInset = 13;
            this.ressoursesheet.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ressoursesheet_KeyDown);
            this.ressoursesheet.OnBeforeEditCell += new PlexityHide.GTP.EditCellHandler(this.ressoursesheet_OnBeforeEditCell_1);
            // 
            // UCRessourcesheet
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ressoursesheet);
            this.Name = "UCRessourcesheet";
            this.Size = new System.Drawing.Size(919, 404);
            this.ResumeLayout(false);

        }

        #endregion

        private PlexityHide.GTP.Grid ressoursesheet;
    }
}
