using System;
using System.Windows.Forms;

namespace ObroBex.Winforms
{
    /// <summary>
    /// Modeless find box: raises FindMyText for every search and CloseMyText when closed.
    /// </summary>
    public partial class frmFind : Form
    {
        /// <summary>
        /// The values are separate bits so options combine; for example, MatchCase | SearchHidden =
        /// 5.
        /// </summary>
        [Flags]
        public enum SearchType
        {
            None = 0,
            MatchCase = 1,
            WholeWord = 2,
            SearchHidden = 4
        }

        public delegate void FindText(string text, SearchType searchType);
        public delegate void CloseFindText();

        public event FindText FindMyText;
        public event CloseFindText CloseMyText;

        public frmFind()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Tests one bit only; other set flags do not affect the result.
        /// </summary>
        public static bool IsMatchCaseChecked(SearchType searchType)
        {
            return (searchType & SearchType.MatchCase) == SearchType.MatchCase;
        }

        public static bool IsWholeWordChecked(SearchType searchType)
        {
            return (searchType & SearchType.WholeWord) == SearchType.WholeWord;
        }

        public static bool IsSearchHiddenChecked(SearchType searchType)
        {
            return (searchType & SearchType.SearchHidden) == SearchType.SearchHidden;
        }

        private void btnFind_Click(object sender, EventArgs e)
        {
            SearchType searchType = SearchType.None;
            if (chkMatchCase.Checked)
                searchType |= SearchType.MatchCase;
            if (chkWholeWord.Checked)
                searchType |= SearchType.WholeWord;
            if (chkSearchHidden.Checked)
                searchType |= SearchType.SearchHidden;
            // With no subscriber, a click has no effect.
            if (FindMyText != null)
                FindMyText(txtFind.Text, searchType);
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Also runs when the window is closed by Escape (CancelButton) or the title bar, so the
        /// owner is told on every close.
        /// </summary>
        private void frmFind_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (CloseMyText != null)
                CloseMyText();
        }
    }
}
