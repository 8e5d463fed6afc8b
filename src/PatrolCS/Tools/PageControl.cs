/*
 * Bottom-docked pager with first, previous, next and last buttons and an info label. Setting
 * CurrentPage, PageCount or TotalCount redraws the label and button states through Refresh. A
 * button click moves currentPage, redraws, then raises EventPaging so the owner can load the new
 * page by reading CurrentPage. pageSize is only stored here for the owner.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace PatrolCS.Tools
{
    /// <summary>
    /// 分页控件：首页、上一页、下一页、末页，翻页时触发EventPaging
    /// </summary>
    public class PageControl : UserControl
    {
        private readonly Label lbl_Info = new Label();
        private readonly Button btn_First = new Button();
        private readonly Button btn_Prev = new Button();
        private readonly Button btn_Next = new Button();
        private readonly Button btn_Last = new Button();
        /// <summary>
        /// currentPage is 1-based. pageCount starts at 0, which leaves all four buttons disabled
        /// until the owner sets it.
        /// </summary>
        private int currentPage = 1, pageCount, totalCount;

        public PageControl()
        {
            Dock = DockStyle.Bottom;
            Height = 32;
            int x = 0;
            // Buttons are 60 pixels wide and placed every 64 pixels, so x ends at 256 and the
            // label starts at 264.
            foreach (Button btn in new[] { btn_First, btn_Prev, btn_Next, btn_Last })
            {
                btn.Size = new Size(60, 26);
                btn.Location = new Point(x, 3);
                x += 64;
                btn.Click += btn_Page_Click;
                Controls.Add(btn);
            }
            btn_First.Text = PublicCS.GetControlTxt("Page", "First");
            btn_Prev.Text = PublicCS.GetControlTxt("Page", "Prev");
            btn_Next.Text = PublicCS.GetControlTxt("Page", "Next");
            btn_Last.Text = PublicCS.GetControlTxt("Page", "Last");
            lbl_Info.AutoSize = true;
            lbl_Info.Location = new Point(x + 8, 9);
            Controls.Add(lbl_Info);
            // Field initialisers have already run, so the override can fill the label here.
            Refresh();
        }

        /// <summary>
        /// 翻页事件
        /// </summary>
        public event EventPagingHandler EventPaging;

        /// <summary>
        /// 当前页（从1开始）
        /// </summary>
        public int CurrentPage { get { return currentPage; } set { currentPage = value; Refresh(); } }
        /// <summary>
        /// 总页数
        /// </summary>
        public int PageCount { get { return pageCount; } set { pageCount = value; Refresh(); } }
        /// <summary>
        /// 每页条数
        /// </summary>
        public int pageSize { get; set; } = 20;
        /// <summary>
        /// 总条数
        /// </summary>
        public int TotalCount { get { return totalCount; } set { totalCount = value; Refresh(); } }

        /// <summary>
        /// Label arguments are total rows, current page and page count, in that order. For example,
        /// page 5 of 5 enables First and Prev and disables Next and Last.
        /// </summary>
        public override void Refresh()
        {
            lbl_Info.Text = string.Format(PublicCS.GetControlTxt("Page", "Info"), totalCount, currentPage, pageCount);
            btn_First.Enabled = btn_Prev.Enabled = currentPage > 1;
            btn_Next.Enabled = btn_Last.Enabled = currentPage < pageCount;
            base.Refresh();
        }

        private void btn_Page_Click(object sender, EventArgs e)
        {
            // Writes the field rather than the property, so Refresh runs only once below. Prev and
            // Next are clamped to the range 1..pageCount.
            if (sender == btn_First) currentPage = 1;
            else if (sender == btn_Prev) currentPage = Math.Max(1, currentPage - 1);
            else if (sender == btn_Next) currentPage = Math.Min(pageCount, currentPage + 1);
            else currentPage = pageCount;
            Refresh();
            // Raised after the buttons are updated and carries no paging data; handlers read
            // CurrentPage.
            if (EventPaging != null) EventPaging(EventArgs.Empty);
        }
    }
}
