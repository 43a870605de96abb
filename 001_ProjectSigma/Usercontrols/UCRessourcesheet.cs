/*
 * Shows the project's user list in a grid and edits it there. The nine columns map by index to
 * User fields: 0 id, 1 name, 2 last name, 3 initials, 4 hourly rate, 5 currency, 6 currency rate,
 * 7 generic flag, 8 type. reload writes one row per user and adds an empty row at the end for new
 * entries. Typing a name or initials into a row without an id creates a user through
 * Projectobject.AddUser, while edits in rows that have an id go straight into the matching User
 * object. The Delete key removes the focused user, and Find opens a search form that highlights
 * matches in the grid.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using PlexityHide.GTP;

  

using ObroBex.ProjectEngine;
namespace ObroBex.Usercontrols
{
    public partial class UCRessourcesheet : BaseControl
    {
        public UCRessourcesheet()
        {
            InitializeComponent();
            // OnBeforeEditCell ends up with two handlers: the one wired by the designer fills the
            // yes/no combo, and the one added here blocks edits on new rows.
            ressoursesheet.OnAfterEditCell += new AfterEditCellHandler(ressoursesheet_OnAfterEditCell);
            ressoursesheet.OnBeforeEndEditCell += new EndEditCellHandler(ressoursesheet_OnBeforeEndEditCell);
            ressoursesheet.OnBeforeEditCell += new EditCellHandler(ressoursesheet_OnBeforeEditCell);
            // Setting the grid as CurrentView makes BaseControl.Print use its grid page handlers.
            CurrentView = ressoursesheet;
            this.Load += new EventHandler(UCRessourcesheet_Load);
            ressoursesheet.BackColor = System.Drawing.Color.White; ;
        }

        private void ressoursesheet_OnBeforeEditCell(Grid grid, BeforeEditEventArgs beforeEdit)
        {
            object userId = beforeEdit.Cell.GridNode.GetCell(0).Content.Value;
            // A row with no id is still unsaved, so only the Name (1) and Initials (3) columns can
            // be edited until a user exists.
            if (userId == null && beforeEdit.Cell.Index != 1 && beforeEdit.Cell.Index != 3)
            {
                MessageBox.Show("Enter the name first", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                beforeEdit.editAllowed = false;
                return;
            }
        }

        void ressoursesheet_OnBeforeEndEditCell(Grid grid, BeforeEndEditEventArgs beforeEndEdit)
        {

        }

        void ressoursesheet_OnAfterEditCell(Grid grid, AfterEditEventArgs afterEdit)
        {




            int index = afterEdit.Cell.Index;

            object newvalue = afterEdit.Cell.Content.Value;
            object userId = afterEdit.Cell.GridNode.GetCell(0).Content.Value;

            // Null values are ignored. On a new row the value must also be non-empty, while on an
            // existing row an empty string is written through.
            if (newvalue != null && (newvalue.ToString() != "" || userId != null))
            {
                if (userId == null)
                {
                    //New Row Added
                    if (newvalue.ToString().Length < 3)
                        MessageBox.Show("Name must be at least 3 letters", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    else
                    {
                        string name = newvalue.ToString();
                        // Initials default to the first three characters of the name, for example
                        // "Tester" gives "Tes"; the length check above keeps Substring in range.
                        string initials = newvalue.ToString().Substring(0, 3);
                        // A value typed into the Initials column becomes the initials, and the
                        // name is set to the literal "Name".
                        if (index == 3)
                        {
                            initials = newvalue.ToString();
                            name = "Name";

                        }
                        User newUser = this.Projectobject.AddUser(initials, name, "", 0, 0);

                        // A null result from AddUser is reported as duplicate initials and the row
                        // stays without an id.
                        if (newUser != null)
                        {
                            // The whole row is refilled from the created user, so the id now marks
                            // it as existing, and a new blank entry row is appended.
                            afterEdit.Cell.GridNode.GetCell(0).Content.Value = newUser.Userid;
                            afterEdit.Cell.GridNode.GetCell(1).Content.Value = newUser.Name;
                            afterEdit.Cell.GridNode.GetCell(2).Content.Value = newUser.LastName;
                            afterEdit.Cell.GridNode.GetCell(3).Content.Value = newUser.Initials;
                            afterEdit.Cell.GridNode.GetCell(4).Content.Value = newUser.HourRate;
                            afterEdit.Cell.GridNode.GetCell(5).Content.Value = newUser.Currency;
                            afterEdit.Cell.GridNode.GetCell(6).Content.Value = newUser.CurrencyRate;
                            afterEdit.Cell.GridNode.GetCell(7).Content.Value = newUser.IsGeneric == true ? "Yes" : "No";
                            afterEdit.Cell.GridNode.GetCell(8).Content.Value = newUser.Type;
                            this.ressoursesheet.GridStructure.RootNodes.AddNode();
                        }
                        else
                            MessageBox.Show("User with this initials already exists.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                else
                {
                    //this is a editing session
                    User res = Projectobject.Users.Single(us => us.Userid == Convert.ToInt32(userId));

                    // The user is found by id with Single, which throws if no user or more than
                    // one user has that id. Column 0 has no case, columns 4 and 6 go through
                    // Helper.ConvertToDecimal, and column 7 maps "Yes" to true and any other text
                    // to false.
                    switch (index)
                    {
                        case 1: res.Name = newvalue.ToString(); break;
                        case 2: res.LastName = newvalue.ToString(); break;
                        case 3: res.Initials = newvalue.ToString(); break;
                        case 4: res.HourRate = Helper.ConvertToDecimal(newvalue); break;
                        case 5: res.Currency = newvalue.ToString(); break;
                        case 6: res.CurrencyRate = Helper.ConvertToDecimal(newvalue); break;
                        case 7: res.IsGeneric = newvalue.ToString().Equals("Yes"); break;
                        case 8: res.Type = newvalue.ToString(); break;
                    }
                }
            }
        }

        void UCRessourcesheet_Load(object sender, EventArgs e)
        {
            reload();

        }

        /// <summary>
        /// Rebuilds the grid from Projectobject.Users, so Projectobject must be set before the
        /// control loads.
        /// </summary>
        public void reload()
        {
            this.ressoursesheet.GridStructure.RootNodes.Clear();
            GridNode g;
            foreach (User res in Projectobject.Users)
            {
                g = this.ressoursesheet.GridStructure.RootNodes.AddNode();
                // A missing Type is set to "Time" on the User object itself, not only in the grid.
                if (res.Type == null)
                    res.Type = "Time";
                g.GetCell(0).Content.Value = res.Userid;
                g.GetCell(1).Content.Value = res.Name;
                g.GetCell(2).Content.Value = res.LastName;
                g.GetCell(3).Content.Value = res.Initials;
                g.GetCell(4).Content.Value = res.HourRate;
                g.GetCell(5).Content.Value = res.Currency;
                g.GetCell(6).Content.Value = res.CurrencyRate;
                g.GetCell(7).Content.Value = res.IsGeneric == true ? "Yes" : "No";
                g.GetCell(8).Content.Value = res.Type;

            }
            // The trailing empty row is where new users are typed.
            this.ressoursesheet.GridStructure.RootNodes.AddNode();

        }
        /// <summary>
        /// Does nothing without a focused cell. Rows without an id, such as the blank entry row,
        /// are left in place; otherwise the user is removed from the project first and then the row
        /// is removed.
        /// </summary>
        public void Delete()
        {
            if (ressoursesheet.GridStructure.FocusedCell == null)
                return;
            GridNode gr = this.ressoursesheet.GridStructure.FocusedCell.GridNode;
            int index = gr.Index;
            object userId = gr.GetCell(0).Content.Value;
            if (userId != null)
            {

                this.Projectobject.RemoveUser(Convert.ToInt32(userId));
                ressoursesheet.GridStructure.RootNodes.Remove(gr.Index);
            }
        }

        private void ressoursesheet_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                this.Delete();
            }
           
        }

        /// <summary>
        /// Refills the generic-flag combo with "No" and "Yes" each time that cell is edited, which
        /// matches the text mapping used in the after-edit handler.
        /// </summary>
        private void ressoursesheet_OnBeforeEditCell_1(Grid grid, BeforeEditEventArgs beforeEdit)
        {
            int index = beforeEdit.Cell.Index;
            if (index == 7)
            {

                if (beforeEdit.Cell.Content is ComboText)
                {
                    (beforeEdit.Cell.Content as ComboText).EditBox.Items.Clear();
                    (beforeEdit.Cell.Content as ComboText).EditBox.Items.Add("No");
                    (beforeEdit.Cell.Content as ComboText).EditBox.Items.Add("Yes");
                }
            }

        }
        /// <summary>
        /// Opens the search form without blocking; each search it raises is handled by
        /// search_FindMyText.
        /// </summary>
        internal void Find()
        {
            ObroBex.Winforms.frmFind search = new ObroBex.Winforms.frmFind();
            search.FindMyText += new ObroBex.Winforms.frmFind.FindText(search_FindMyText);
            search.Show();

        }
        void search_CloseMyText()
        {

        }
        void search_FindMyText(string text, ObroBex.Winforms.frmFind.SearchType searchType)
        {


            // Empty search text is ignored; other text is matched across the grid's columns and
            // root nodes by BaseGantt.FindText.
            if (text.Length > 0)
            {

              ObroBex.classes.BaseGantt.FindText(ressoursesheet.Columns, ressoursesheet.GridStructure.RootNodes, text, searchType);

            }
        }

    }
}
