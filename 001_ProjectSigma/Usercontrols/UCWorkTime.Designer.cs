namespace ObroBex.Usercontrols
{
    partial class UCWorkTime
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
            PlexityHide.GTP.GridColumn gridColumn1 = new PlexityHide.GTP.GridColumn();
            PlexityHide.GTP.GridColumn gridColumn2 = new PlexityHide.GTP.GridColumn();
            PlexityHide.GTP.GridColumn gridColumn3 = new PlexityHide.GTP.GridColumn();
            PlexityHide.GTP.GridColumn gridColumn4 = new PlexityHide.GTP.GridColumn();
            this.worktimesheet = new PlexityHide.GTP.Grid(this.components);
            this.SuspendLayout();
            // 
            // worktimesheet
            // 
            this.worktimesheet.AutoCreateColumnsFromDataset = false;
            this.worktimesheet.BackColor = System.Drawing.Color.White;
            this.worktimesheet.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.worktimesheet.BottomColor = System.Drawing.Color.White;
            cellLayout1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            cellLayout1.HeaderBackgroundColor = System.Drawing.SystemColors.ControlDark;
            cellLayout1.HeaderBackgroundGradiantColor = System.Drawing.SystemColors.ControlLight;
            cellLayout1.MinHeight = 19;
            cellLayout1.Name = "Default";
            this.worktimesheet.CellLayouts.Add(cellLayout1);
            gridColumn1.AllowMove = false;
            gridColumn1.AllowResize = true;
            gridColumn1.Hide = false;
            gridColumn1.LayoutName = "Default";
            gridColumn1.ReadOnly = true;
            gridColumn1.Title = "Task";
            gridColumn1.Type = PlexityHide.GTP.CellType.SingleText;
            gridColumn1.Width = 200;
            gridColumn2.AllowMove = false;
            gridColumn2.AllowResize = true;
            gridColumn2.Hide = false;
            gridColumn2.LayoutName = "Default";
            gridColumn2.ReadOnly = false;
            gridColumn2.Title = "Resource";
            gridColumn2.Type = PlexityHide.GTP.CellType.ComboText;
            gridColumn2.Width = 80;
            gridColumn3.AllowMove = false;
            gridColumn3.AllowResize = true;
            gridColumn3.Hide = false;
            gridColumn3.LayoutName = "Default";
            gridColumn3.ReadOnly = false;
            gridColumn3.Title = "Date";
            gridColumn3.Type = PlexityHide.GTP.CellType.Date;
            gridColumn3.Width = 100;
            gridColumn4.AllowMove = false;
            gridColumn4.AllowResize = true;
            gridColumn4.Hide = false;
            gridColumn4.LayoutName = "Default";
            gridColumn4.ReadOnly = false;
            gridColumn4.Title = "Hours";
            gridColumn4.Type = PlexityHide.GTP.CellType.SingleText;
            gridColumn4.Width = 80;
            this.worktimesheet.Columns.Add(gridColumn1);
            this.worktimesheet.Columns.Add(gridColumn2);
            this.worktimesheet.Columns.Add(gridColumn3);
            this.worktimesheet.Columns.Add(gridColumn4);
            this.worktimesheet.Dock = System.Windows.Forms.DockStyle.Fill;
            this.worktimesheet.DrawPyjamas = true;
            this.worktimesheet.HasHeader = true;
            this.worktimesheet.Location = new System.Drawing.Point(0, 0);
            this.worktimesheet.Name = "worktimesheet";
            this.worktimesheet.PyjamasColor = System.Drawing.SystemColors.ControlLightLight;
            this.worktimesheet.PyjamasGradientColor = System.Drawing.SystemColors.ControlLightLight;
            this.worktimesheet.Size = new System.Drawing.Size(919, 404);
            this.worktimesheet.StepCellOnTab = true;
            this.worktimesheet.TabIndex = 0;
            this.worktimesheet.Text = "grid1";
            // 
            // UCWorkTime
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.worktimesheet);
            this.Name = "UCWorkTime";
            this.Size = new System.Drawing.Size(919, 404);
            this.ResumeLayout(false);

        }

        #endregion

        private PlexityHide.GTP.Grid worktimesheet;
    }
}
