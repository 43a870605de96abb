namespace ObroBex
{
    partial class Main
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.newToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openTemplateToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveAsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveTemplateToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.printToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.printPreviewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.excelReportsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ganttGridToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ganttGridAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ganttGridSummariesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ganttGridTasksToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.scrumBoardToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.scrumListToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.burndownChartToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.excelVisualsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.editToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.undoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.redoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.copyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pasteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.insertTaskToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.selectAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.findToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.indentToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.outdentToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.expandToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.collapseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.formatToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.fontToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.textColourToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.backgroundColourToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.viewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ganttToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.masterPlanToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.assignmentsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.resourceSheetToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.allocationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.workTimeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.taskUsageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.resourceUsageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.baselineToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.wbsDiagramToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.graphsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.zoomInToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.zoomOutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.zoomToProjectToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.zoomToTaskToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.filterToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.timescaleToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.showWeekendsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.weekNumbersToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.onlyWorkingHoursToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.fishEyeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.projectToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.projectInformationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.taskInformationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.customFieldsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.customFieldsProjectToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.customFieldsTaskToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.customFieldValuesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.createBaselineToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.rulesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.engineTestToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.windowToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.statusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.printDialog1 = new System.Windows.Forms.PrintDialog();
            this.menuStrip1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            //
            // menuStrip1
            //
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.editToolStripMenuItem,
            this.formatToolStripMenuItem,
            this.viewToolStripMenuItem,
            this.projectToolStripMenuItem,
            this.windowToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.MdiWindowListItem = this.windowToolStripMenuItem;
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(1024, 24);
            this.menuStrip1.TabIndex = 0;
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Text = "&File";
            this.newToolStripMenuItem.Name = "newToolStripMenuItem";
            this.newToolStripMenuItem.Text = "&New";
            this.newToolStripMenuItem.Click += new System.EventHandler(this.newToolStripMenuItem_Click);
            this.openToolStripMenuItem.Name = "openToolStripMenuItem";
            this.openToolStripMenuItem.Text = "&Open...";
            this.openToolStripMenuItem.Click += new System.EventHandler(this.openToolStripMenuItem_Click);
            this.openTemplateToolStripMenuItem.Name = "openTemplateToolStripMenuItem";
            this.openTemplateToolStripMenuItem.Text = "Open &template...";
            this.openTemplateToolStripMenuItem.Click += new System.EventHandler(this.openTemplateToolStripMenuItem_Click);
            this.saveToolStripMenuItem.Name = "saveToolStripMenuItem";
            this.saveToolStripMenuItem.Text = "&Save";
            this.saveToolStripMenuItem.Click += new System.EventHandler(this.saveToolStripMenuItem_Click);
            this.saveAsToolStripMenuItem.Name = "saveAsToolStripMenuItem";
            this.saveAsToolStripMenuItem.Text = "Save &as...";
            this.saveAsToolStripMenuItem.Click += new System.EventHandler(this.saveAsToolStripMenuItem_Click);
            this.saveTemplateToolStripMenuItem.Name = "saveTemplateToolStripMenuItem";
            this.saveTemplateToolStripMenuItem.Text = "Save as te&mplate...";
            this.saveTemplateToolStripMenuItem.Click += new System.EventHandler(this.saveTemplateToolStripMenuItem_Click);
            this.printToolStripMenuItem.Name = "printToolStripMenuItem";
            this.printToolStripMenuItem.Text = "&Print...";
            this.printToolStripMenuItem.Click += new System.EventHandler(this.printToolStripMenuItem_Click);
            this.printPreviewToolStripMenuItem.Name = "printPreviewToolStripMenuItem";
            this.printPreviewToolStripMenuItem.Text = "Print pre&view...";
            this.printPreviewToolStripMenuItem.Click += new System.EventHandler(this.printPreviewToolStripMenuItem_Click);
            this.exportToolStripMenuItem.Name = "exportToolStripMenuItem";
            this.exportToolStripMenuItem.Text = "&Export";
            this.excelReportsToolStripMenuItem.Name = "excelReportsToolStripMenuItem";
            this.excelReportsToolStripMenuItem.Text = "&Excel reports...";
            this.excelReportsToolStripMenuItem.Click += new System.EventHandler(this.excelReportsToolStripMenuItem_Click);
            this.ganttGridToolStripMenuItem.Name = "ganttGridToolStripMenuItem";
            this.ganttGridToolStripMenuItem.Text = "&Gantt grid";
            this.ganttGridAllToolStripMenuItem.Name = "ganttGridAllToolStripMenuItem";
            this.ganttGridAllToolStripMenuItem.Text = "&All";
            this.ganttGridAllToolStripMenuItem.Click += new System.EventHandler(this.ganttGridAllToolStripMenuItem_Click);
            this.ganttGridSummariesToolStripMenuItem.Name = "ganttGridSummariesToolStripMenuItem";
            this.ganttGridSummariesToolStripMenuItem.Text = "&Summaries";
            this.ganttGridSummariesToolStripMenuItem.Click += new System.EventHandler(this.ganttGridSummariesToolStripMenuItem_Click);
            this.ganttGridTasksToolStripMenuItem.Name = "ganttGridTasksToolStripMenuItem";
            this.ganttGridTasksToolStripMenuItem.Text = "&Tasks";
            this.ganttGridTasksToolStripMenuItem.Click += new System.EventHandler(this.ganttGridTasksToolStripMenuItem_Click);
            this.ganttGridToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ganttGridAllToolStripMenuItem,
            this.ganttGridSummariesToolStripMenuItem,
            this.ganttGridTasksToolStripMenuItem});
            this.scrumBoardToolStripMenuItem.Name = "scrumBoardToolStripMenuItem";
            this.scrumBoardToolStripMenuItem.Text = "Scrum &board";
            this.scrumBoardToolStripMenuItem.Click += new System.EventHandler(this.scrumBoardToolStripMenuItem_Click);
            this.scrumListToolStripMenuItem.Name = "scrumListToolStripMenuItem";
            this.scrumListToolStripMenuItem.Text = "Scrum &list";
            this.scrumListToolStripMenuItem.Click += new System.EventHandler(this.scrumListToolStripMenuItem_Click);
            this.burndownChartToolStripMenuItem.Name = "burndownChartToolStripMenuItem";
            this.burndownChartToolStripMenuItem.Text = "&Burndown chart";
            this.burndownChartToolStripMenuItem.Click += new System.EventHandler(this.burndownChartToolStripMenuItem_Click);
            this.excelVisualsToolStripMenuItem.Name = "excelVisualsToolStripMenuItem";
            this.excelVisualsToolStripMenuItem.Text = "Excel &visuals...";
            this.excelVisualsToolStripMenuItem.Click += new System.EventHandler(this.excelVisualsToolStripMenuItem_Click);
            this.exportToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.excelReportsToolStripMenuItem,
            this.ganttGridToolStripMenuItem,
            this.scrumBoardToolStripMenuItem,
            this.scrumListToolStripMenuItem,
            this.burndownChartToolStripMenuItem,
            this.excelVisualsToolStripMenuItem});
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Text = "E&xit";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.newToolStripMenuItem,
            this.openToolStripMenuItem,
            this.openTemplateToolStripMenuItem,
            this.saveToolStripMenuItem,
            this.saveAsToolStripMenuItem,
            this.saveTemplateToolStripMenuItem,
            new System.Windows.Forms.ToolStripSeparator(),
            this.printToolStripMenuItem,
            this.printPreviewToolStripMenuItem,
            new System.Windows.Forms.ToolStripSeparator(),
            this.exportToolStripMenuItem,
            new System.Windows.Forms.ToolStripSeparator(),
            this.exitToolStripMenuItem});
            this.editToolStripMenuItem.Name = "editToolStripMenuItem";
            this.editToolStripMenuItem.Text = "&Edit";
            this.undoToolStripMenuItem.Name = "undoToolStripMenuItem";
            this.undoToolStripMenuItem.Text = "&Undo";
            this.undoToolStripMenuItem.Click += new System.EventHandler(this.undoToolStripMenuItem_Click);
            this.redoToolStripMenuItem.Name = "redoToolStripMenuItem";
            this.redoToolStripMenuItem.Text = "&Redo";
            this.redoToolStripMenuItem.Click += new System.EventHandler(this.redoToolStripMenuItem_Click);
            this.cutToolStripMenuItem.Name = "cutToolStripMenuItem";
            this.cutToolStripMenuItem.Text = "Cu&t";
            this.cutToolStripMenuItem.Click += new System.EventHandler(this.cutToolStripMenuItem_Click);
            this.copyToolStripMenuItem.Name = "copyToolStripMenuItem";
            this.copyToolStripMenuItem.Text = "&Copy";
            this.copyToolStripMenuItem.Click += new System.EventHandler(this.copyToolStripMenuItem_Click);
            this.pasteToolStripMenuItem.Name = "pasteToolStripMenuItem";
            this.pasteToolStripMenuItem.Text = "&Paste";
            this.pasteToolStripMenuItem.Click += new System.EventHandler(this.pasteToolStripMenuItem_Click);
            this.deleteToolStripMenuItem.Name = "deleteToolStripMenuItem";
            this.deleteToolStripMenuItem.Text = "&Delete";
            this.deleteToolStripMenuItem.Click += new System.EventHandler(this.deleteToolStripMenuItem_Click);
            this.insertTaskToolStripMenuItem.Name = "insertTaskToolStripMenuItem";
            this.insertTaskToolStripMenuItem.Text = "&Insert task";
            this.insertTaskToolStripMenuItem.Click += new System.EventHandler(this.insertTaskToolStripMenuItem_Click);
            this.selectAllToolStripMenuItem.Name = "selectAllToolStripMenuItem";
            this.selectAllToolStripMenuItem.Text = "Select &all";
            this.selectAllToolStripMenuItem.Click += new System.EventHandler(this.selectAllToolStripMenuItem_Click);
            this.findToolStripMenuItem.Name = "findToolStripMenuItem";
            this.findToolStripMenuItem.Text = "&Find...";
            this.findToolStripMenuItem.Click += new System.EventHandler(this.findToolStripMenuItem_Click);
            this.indentToolStripMenuItem.Name = "indentToolStripMenuItem";
            this.indentToolStripMenuItem.Text = "I&ndent";
            this.indentToolStripMenuItem.Click += new System.EventHandler(this.indentToolStripMenuItem_Click);
            this.outdentToolStripMenuItem.Name = "outdentToolStripMenuItem";
            this.outdentToolStripMenuItem.Text = "&Outdent";
            this.outdentToolStripMenuItem.Click += new System.EventHandler(this.outdentToolStripMenuItem_Click);
            this.expandToolStripMenuItem.Name = "expandToolStripMenuItem";
            this.expandToolStripMenuItem.Text = "&Expand";
            this.expandToolStripMenuItem.Click += new System.EventHandler(this.expandToolStripMenuItem_Click);
            this.collapseToolStripMenuItem.Name = "collapseToolStripMenuItem";
            this.collapseToolStripMenuItem.Text = "C&ollapse";
            this.collapseToolStripMenuItem.Click += new System.EventHandler(this.collapseToolStripMenuItem_Click);
            this.editToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.undoToolStripMenuItem,
            this.redoToolStripMenuItem,
            new System.Windows.Forms.ToolStripSeparator(),
            this.cutToolStripMenuItem,
            this.copyToolStripMenuItem,
            this.pasteToolStripMenuItem,
            this.deleteToolStripMenuItem,
            this.insertTaskToolStripMenuItem,
            this.selectAllToolStripMenuItem,
            new System.Windows.Forms.ToolStripSeparator(),
            this.findToolStripMenuItem,
            new System.Windows.Forms.ToolStripSeparator(),
            this.indentToolStripMenuItem,
            this.outdentToolStripMenuItem,
            this.expandToolStripMenuItem,
            this.collapseToolStripMenuItem});
            this.formatToolStripMenuItem.Name = "formatToolStripMenuItem";
            this.formatToolStripMenuItem.Text = "F&ormat";
            this.fontToolStripMenuItem.Name = "fontToolStripMenuItem";
            this.fontToolStripMenuItem.Text = "&Font...";
            this.fontToolStripMenuItem.Click += new System.EventHandler(this.fontToolStripMenuItem_Click);
            this.textColourToolStripMenuItem.Name = "textColourToolStripMenuItem";
            this.textColourToolStripMenuItem.Text = "&Text colour...";
            this.textColourToolStripMenuItem.Click += new System.EventHandler(this.textColourToolStripMenuItem_Click);
            this.backgroundColourToolStripMenuItem.Name = "backgroundColourToolStripMenuItem";
            this.backgroundColourToolStripMenuItem.Text = "&Background colour...";
            this.backgroundColourToolStripMenuItem.Click += new System.EventHandler(this.backgroundColourToolStripMenuItem_Click);
            this.formatToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fontToolStripMenuItem,
            this.textColourToolStripMenuItem,
            this.backgroundColourToolStripMenuItem});
            this.viewToolStripMenuItem.Name = "viewToolStripMenuItem";
            this.viewToolStripMenuItem.Text = "&View";
            this.ganttToolStripMenuItem.Name = "ganttToolStripMenuItem";
            this.ganttToolStripMenuItem.Text = "&Gantt";
            this.ganttToolStripMenuItem.Click += new System.EventHandler(this.ganttToolStripMenuItem_Click);
            this.masterPlanToolStripMenuItem.Name = "masterPlanToolStripMenuItem";
            this.masterPlanToolStripMenuItem.Text = "&Master plan";
            this.masterPlanToolStripMenuItem.Click += new System.EventHandler(this.masterPlanToolStripMenuItem_Click);
            this.assignmentsToolStripMenuItem.Name = "assignmentsToolStripMenuItem";
            this.assignmentsToolStripMenuItem.Text = "&Assignments";
            this.assignmentsToolStripMenuItem.Click += new System.EventHandler(this.assignmentsToolStripMenuItem_Click);
            this.resourceSheetToolStripMenuItem.Name = "resourceSheetToolStripMenuItem";
            this.resourceSheetToolStripMenuItem.Text = "&Resource sheet";
            this.resourceSheetToolStripMenuItem.Click += new System.EventHandler(this.resourceSheetToolStripMenuItem_Click);
            this.allocationToolStripMenuItem.Name = "allocationToolStripMenuItem";
            this.allocationToolStripMenuItem.Text = "A&llocation";
            this.allocationToolStripMenuItem.Click += new System.EventHandler(this.allocationToolStripMenuItem_Click);
            this.workTimeToolStripMenuItem.Name = "workTimeToolStripMenuItem";
            this.workTimeToolStripMenuItem.Text = "&Work time";
            this.workTimeToolStripMenuItem.Click += new System.EventHandler(this.workTimeToolStripMenuItem_Click);
            this.taskUsageToolStripMenuItem.Name = "taskUsageToolStripMenuItem";
            this.taskUsageToolStripMenuItem.Text = "&Task usage";
            this.taskUsageToolStripMenuItem.Click += new System.EventHandler(this.taskUsageToolStripMenuItem_Click);
            this.resourceUsageToolStripMenuItem.Name = "resourceUsageToolStripMenuItem";
            this.resourceUsageToolStripMenuItem.Text = "Resource &usage";
            this.resourceUsageToolStripMenuItem.Click += new System.EventHandler(this.resourceUsageToolStripMenuItem_Click);
            this.baselineToolStripMenuItem.Name = "baselineToolStripMenuItem";
            this.baselineToolStripMenuItem.Text = "&Baseline";
            this.wbsDiagramToolStripMenuItem.Name = "wbsDiagramToolStripMenuItem";
            this.wbsDiagramToolStripMenuItem.Text = "WBS &diagram";
            this.wbsDiagramToolStripMenuItem.Click += new System.EventHandler(this.wbsDiagramToolStripMenuItem_Click);
            this.graphsToolStripMenuItem.Name = "graphsToolStripMenuItem";
            this.graphsToolStripMenuItem.Text = "Gra&phs";
            this.graphsToolStripMenuItem.Click += new System.EventHandler(this.graphsToolStripMenuItem_Click);
            this.zoomInToolStripMenuItem.Name = "zoomInToolStripMenuItem";
            this.zoomInToolStripMenuItem.Text = "Zoom &in";
            this.zoomInToolStripMenuItem.Click += new System.EventHandler(this.zoomInToolStripMenuItem_Click);
            this.zoomOutToolStripMenuItem.Name = "zoomOutToolStripMenuItem";
            this.zoomOutToolStripMenuItem.Text = "Zoom &out";
            this.zoomOutToolStripMenuItem.Click += new System.EventHandler(this.zoomOutToolStripMenuItem_Click);
            this.zoomToProjectToolStripMenuItem.Name = "zoomToProjectToolStripMenuItem";
            this.zoomToProjectToolStripMenuItem.Text = "Zoom to &project";
            this.zoomToProjectToolStripMenuItem.Click += new System.EventHandler(this.zoomToProjectToolStripMenuItem_Click);
            this.zoomToTaskToolStripMenuItem.Name = "zoomToTaskToolStripMenuItem";
            this.zoomToTaskToolStripMenuItem.Text = "Zoom to ta&sk";
            this.zoomToTaskToolStripMenuItem.Click += new System.EventHandler(this.zoomToTaskToolStripMenuItem_Click);
            this.filterToolStripMenuItem.Name = "filterToolStripMenuItem";
            this.filterToolStripMenuItem.Text = "&Filter";
            this.filterToolStripMenuItem.Click += new System.EventHandler(this.filterToolStripMenuItem_Click);
            this.timescaleToolStripMenuItem.Name = "timescaleToolStripMenuItem";
            this.timescaleToolStripMenuItem.Text = "T&imescale";
            this.showWeekendsToolStripMenuItem.Name = "showWeekendsToolStripMenuItem";
            this.showWeekendsToolStripMenuItem.Text = "Show &weekends";
            this.showWeekendsToolStripMenuItem.Click += new System.EventHandler(this.showWeekendsToolStripMenuItem_Click);
            this.weekNumbersToolStripMenuItem.Name = "weekNumbersToolStripMenuItem";
            this.weekNumbersToolStripMenuItem.Text = "Week &numbers";
            this.weekNumbersToolStripMenuItem.Click += new System.EventHandler(this.weekNumbersToolStripMenuItem_Click);
            this.onlyWorkingHoursToolStripMenuItem.Name = "onlyWorkingHoursToolStripMenuItem";
            this.onlyWorkingHoursToolStripMenuItem.Text = "Only working &hours";
            this.onlyWorkingHoursToolStripMenuItem.Click += new System.EventHandler(this.onlyWorkingHoursToolStripMenuItem_Click);
            this.fishEyeToolStripMenuItem.Name = "fishEyeToolStripMenuItem";
            this.fishEyeToolStripMenuItem.Text = "&Fish-eye";
            this.fishEyeToolStripMenuItem.Click += new System.EventHandler(this.fishEyeToolStripMenuItem_Click);
            this.timescaleToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.showWeekendsToolStripMenuItem,
            this.weekNumbersToolStripMenuItem,
            this.onlyWorkingHoursToolStripMenuItem,
            this.fishEyeToolStripMenuItem});
            this.viewToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ganttToolStripMenuItem,
            this.masterPlanToolStripMenuItem,
            this.assignmentsToolStripMenuItem,
            this.resourceSheetToolStripMenuItem,
            this.allocationToolStripMenuItem,
            this.workTimeToolStripMenuItem,
            this.taskUsageToolStripMenuItem,
            this.resourceUsageToolStripMenuItem,
            this.baselineToolStripMenuItem,
            this.wbsDiagramToolStripMenuItem,
            this.graphsToolStripMenuItem,
            new System.Windows.Forms.ToolStripSeparator(),
            this.zoomInToolStripMenuItem,
            this.zoomOutToolStripMenuItem,
            this.zoomToProjectToolStripMenuItem,
            this.zoomToTaskToolStripMenuItem,
            new System.Windows.Forms.ToolStripSeparator(),
            this.filterToolStripMenuItem,
            this.timescaleToolStripMenuItem});
            this.projectToolStripMenuItem.Name = "projectToolStripMenuItem";
            this.projectToolStripMenuItem.Text = "&Project";
            this.projectInformationToolStripMenuItem.Name = "projectInformationToolStripMenuItem";
            this.projectInformationToolStripMenuItem.Text = "&Project information...";
            this.projectInformationToolStripMenuItem.Click += new System.EventHandler(this.projectInformationToolStripMenuItem_Click);
            this.taskInformationToolStripMenuItem.Name = "taskInformationToolStripMenuItem";
            this.taskInformationToolStripMenuItem.Text = "&Task information...";
            this.taskInformationToolStripMenuItem.Click += new System.EventHandler(this.taskInformationToolStripMenuItem_Click);
            this.customFieldsToolStripMenuItem.Name = "customFieldsToolStripMenuItem";
            this.customFieldsToolStripMenuItem.Text = "&Custom fields";
            this.customFieldsProjectToolStripMenuItem.Name = "customFieldsProjectToolStripMenuItem";
            this.customFieldsProjectToolStripMenuItem.Text = "&Project...";
            this.customFieldsProjectToolStripMenuItem.Click += new System.EventHandler(this.customFieldsProjectToolStripMenuItem_Click);
            this.customFieldsTaskToolStripMenuItem.Name = "customFieldsTaskToolStripMenuItem";
            this.customFieldsTaskToolStripMenuItem.Text = "&Task...";
            this.customFieldsTaskToolStripMenuItem.Click += new System.EventHandler(this.customFieldsTaskToolStripMenuItem_Click);
            this.customFieldsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.customFieldsProjectToolStripMenuItem,
            this.customFieldsTaskToolStripMenuItem});
            this.customFieldValuesToolStripMenuItem.Name = "customFieldValuesToolStripMenuItem";
            this.customFieldValuesToolStripMenuItem.Text = "Custom field &values...";
            this.customFieldValuesToolStripMenuItem.Click += new System.EventHandler(this.customFieldValuesToolStripMenuItem_Click);
            this.createBaselineToolStripMenuItem.Name = "createBaselineToolStripMenuItem";
            this.createBaselineToolStripMenuItem.Text = "Create &baseline";
            this.createBaselineToolStripMenuItem.Click += new System.EventHandler(this.createBaselineToolStripMenuItem_Click);
            this.rulesToolStripMenuItem.Name = "rulesToolStripMenuItem";
            this.rulesToolStripMenuItem.Text = "&Rules...";
            this.rulesToolStripMenuItem.Click += new System.EventHandler(this.rulesToolStripMenuItem_Click);
            this.engineTestToolStripMenuItem.Name = "engineTestToolStripMenuItem";
            this.engineTestToolStripMenuItem.Text = "&Engine test...";
            this.engineTestToolStripMenuItem.Click += new System.EventHandler(this.engineTestToolStripMenuItem_Click);
            this.projectToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.projectInformationToolStripMenuItem,
            this.taskInformationToolStripMenuItem,
            this.customFieldsToolStripMenuItem,
            this.customFieldValuesToolStripMenuItem,
            this.createBaselineToolStripMenuItem,
            this.rulesToolStripMenuItem,
            this.engineTestToolStripMenuItem});
            this.windowToolStripMenuItem.Name = "windowToolStripMenuItem";
            this.windowToolStripMenuItem.Text = "&Window";
            this.viewToolStripMenuItem.DropDownOpening += new System.EventHandler(this.viewToolStripMenuItem_DropDownOpening);
            this.filterToolStripMenuItem.CheckOnClick = true;
            this.newToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.N)));
            this.openToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.O)));
            this.saveToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S)));
            this.printToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.P)));
            this.undoToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Z)));
            this.redoToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Y)));
            this.findToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.F)));
            //
            // statusStrip1
            //
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.statusLabel});
            this.statusStrip1.Location = new System.Drawing.Point(0, 746);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(1024, 22);
            this.statusStrip1.TabIndex = 1;
            //
            // statusLabel
            //
            this.statusLabel.Name = "statusLabel";
            this.statusLabel.Size = new System.Drawing.Size(0, 17);
            //
            // printDialog1
            //
            this.printDialog1.UseEXDialog = true;
            //
            // Main
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1024, 768);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.menuStrip1);
            this.IsMdiContainer = true;
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "Main";
            this.Text = "ProjectSigma";
            this.Load += new System.EventHandler(this.Main_Load);
            this.MdiChildActivate += new System.EventHandler(this.Main_MdiChildActivate);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem newToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem openToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem openTemplateToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saveToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saveAsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saveTemplateToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem printToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem printPreviewToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exportToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem excelReportsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ganttGridToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ganttGridAllToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ganttGridSummariesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ganttGridTasksToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem scrumBoardToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem scrumListToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem burndownChartToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem excelVisualsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem editToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem undoToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem redoToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem cutToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem copyToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem pasteToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem deleteToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem insertTaskToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem selectAllToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem findToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem indentToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem outdentToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem expandToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem collapseToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem formatToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem fontToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem textColourToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem backgroundColourToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem viewToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ganttToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem masterPlanToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem assignmentsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem resourceSheetToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem allocationToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem workTimeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem taskUsageToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem resourceUsageToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem baselineToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem wbsDiagramToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem graphsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem zoomInToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem zoomOutToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem zoomToProjectToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem zoomToTaskToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem filterToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem timescaleToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem showWeekendsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem weekNumbersToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem onlyWorkingHoursToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem fishEyeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem projectToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem projectInformationToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem taskInformationToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem customFieldsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem customFieldsProjectToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem customFieldsTaskToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem customFieldValuesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem createBaselineToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem rulesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem engineTestToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem windowToolStripMenuItem;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel statusLabel;
        private System.Windows.Forms.PrintDialog printDialog1;
    }
}
