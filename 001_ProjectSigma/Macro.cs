/*
 * Edits the active project's rule list in a tabbed dialog, with one tab per stored rule plus a
 * trailing "New rule" tab. Each tab holds a RuleContainer built with its rule index. Only
 * containers whose tab was selected are saved, in tab order. Saving runs before OK closes the
 * dialog and before a delete, so edits in other tabs reach Settings.Rules before FillTabs rebuilds
 * every tab.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using ObroBex.ProjectEngine;
using ObroBex.Usercontrols;

namespace ObroBex
{
    public partial class Macro : Form
    {
        /// <summary>The containers whose tab was shown: only they have loaded their rule.</summary>
        List<RuleContainer> shown = new List<RuleContainer>();

        public Macro()
        {
            InitializeComponent();
            this.Load += new EventHandler(Macro_Load);
        }

        void Macro_Load(object sender, EventArgs e)
        {
            FillTabs();
        }

        void FillTabs()
        {
            // Pages are copied out, detached, then disposed, and shown is cleared because its
            // containers go with them.
            List<TabPage> removed = tabRules.TabPages.Cast<TabPage>().ToList();
            tabRules.TabPages.Clear();
            removed.ForEach(page => page.Dispose());
            shown.Clear();
            List<string> rules = Project.ActiveProject.Settings.Rules;
            for (int i = 0; i < rules.Count; i++)
            {
                // The title is the text before "_CONDITION_", so "Overtime_CONDITION_…" gives
                // "Overtime"; with no marker, or the marker at index 0, rule i = 1 is titled "Rule
                // 2".
                int end = rules[i].IndexOf("_CONDITION_");
                AddTab(i, end > 0 ? rules[i].Substring(0, end) : "Rule " + (i + 1).ToString());
            }
            // The index equal to Rules.Count marks a rule not stored yet.
            AddTab(rules.Count, "New rule");
            // Records the tab selected after the rebuild as shown.
            ShowTab();
        }

        void AddTab(int RuleNumber, string Title)
        {
            TabPage page = new TabPage(Title);
            RuleContainer container = new RuleContainer(RuleNumber);
            container.Dock = DockStyle.Fill;
            page.AutoScroll = true;
            page.Controls.Add(container);
            tabRules.TabPages.Add(page);
        }

        void ShowTab()
        {
            if (tabRules.SelectedTab == null)
                return;
            RuleContainer container = (RuleContainer)tabRules.SelectedTab.Controls[0];
            if (!shown.Contains(container))
                shown.Add(container);
        }

        private void tabRules_SelectedIndexChanged(object sender, EventArgs e)
        {
            ShowTab();
        }

        private void btnNew_Click(object sender, EventArgs e)
        {
            // Each extra new tab takes the next index past the stored rules.
            AddTab(tabRules.TabPages.Count, "New rule");
            tabRules.SelectedIndex = tabRules.TabPages.Count - 1;
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            int index = tabRules.SelectedIndex;
            // Only stored rules can be deleted; new-rule tabs have index >= Rules.Count.
            if (index < 0 || index >= Project.ActiveProject.Settings.Rules.Count)
                return;
            if (MessageBox.Show("Are you sure, you want to delete the rule " + tabRules.SelectedTab.Text + " ?", "Delete rule",
                MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;
            // Saving before RemoveAt keeps other tabs' edits, which the rebuild would otherwise
            // discard.
            SaveRules();
            Project.ActiveProject.Settings.Rules.RemoveAt(index);
            FillTabs();
        }

        /// <summary>Saves the shown rules in tab order; a new rule without conditions is left out.</summary>
        void SaveRules()
        {
            // Tabs at or past this count are new rules.
            int count = Project.ActiveProject.Settings.Rules.Count;
            foreach (TabPage page in tabRules.TabPages)
            {
                RuleContainer container = (RuleContainer)page.Controls[0];
                if (!shown.Contains(container))
                    continue;
                DataGridView conditions = (DataGridView)container.Controls.Find("theRuleView", true)[0];
                if (tabRules.TabPages.IndexOf(page) >= count && conditions.Rows.Count == 0)
                    continue;
                container.Save();
            }
        }

        private void ok_Click(object sender, EventArgs e)
        {
            SaveRules();
            DialogResult = DialogResult.OK;
            Close();
        }

        private void cancel_Click(object sender, EventArgs e)
        {
            // Nothing is saved here, but a delete already confirmed stays removed from
            // Settings.Rules.
            Close();
        }
    }
}
