// Stand-in for the Pabo.Calendar MonthCalendar control (third-party WinForms month calendar, served
// by no package registry). Written from its one caller (frmWorkCheckSetDetail): a painted month grid
// whose days are coloured by DateItem.BackColor1, DayQueryInfo raised for every shown day before it is
// drawn, DayClick raised when a day is clicked, "<" / ">" in the header change the month.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace Pabo.Calendar
{
    public enum mcSelectionMode { One }

    public delegate void DayQueryInfoEventHandler(object sender, DayQueryInfoEventArgs e);
    public delegate void DayClickEventHandler(object sender, DayClickEventArgs e);

    public class DayQueryInfoEventArgs : EventArgs
    {
        public DayQueryInfoEventArgs(DateTime date) { Date = date; }
        public DateTime Date { get; private set; }
        public bool OwnerDraw { get; set; }
    }

    public class DayClickEventArgs : EventArgs
    {
        public DayClickEventArgs(string date) { Date = date; }
        /// <summary>The clicked day as yyyy-MM-dd.</summary>
        public string Date { get; private set; }
    }

    /// <summary>Formatting information of one day.</summary>
    public class DateItem
    {
        public DateTime Date { get; set; }
        public Color BackColor1 { get; set; }
    }

    public class MonthDates
    {
        internal readonly List<DateItem> Items = new List<DateItem>();

        public DateItem[] DateInfo(DateTime date)
        {
            return Items.FindAll(i => i.Date.Date == date.Date).ToArray();
        }
    }

    public class ActiveMonth
    {
        private readonly Control owner;
        private int month = DateTime.Today.Month, year = DateTime.Today.Year;
        internal ActiveMonth(Control owner) { this.owner = owner; }
        public int Month { get { return month; } set { month = value; owner.Invalidate(); } }
        public int Year { get { return year; } set { year = value; owner.Invalidate(); } }
    }

    public class Header { public Font Font { get; set; } public Color TextColor { get; set; } }
    public class Footer { public Font Font { get; set; } }
    public class Weekdays { public Font Font { get; set; } }
    public class Weeknumbers { public Font Font { get; set; } }
    public class Month { public Image BackgroundImage { get; set; } public Font DateFont { get; set; } public Font TextFont { get; set; } }

    public class MonthCalendar : Control
    {
        private const int HeaderHeight = 24, WeekdayHeight = 20;

        public MonthCalendar()
        {
            ActiveMonth = new ActiveMonth(this);
            Header = new Header { Font = Font, TextColor = Color.White };
            Footer = new Footer { Font = Font };
            Weekdays = new Weekdays { Font = Font };
            Weeknumbers = new Weeknumbers { Font = Font };
            Month = new Month { DateFont = Font, TextFont = Font };
            Dates = new MonthDates();
            Culture = CultureInfo.CurrentCulture;
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
        }

        public event DayQueryInfoEventHandler DayQueryInfo;
        public event DayClickEventHandler DayClick;

        public ActiveMonth ActiveMonth { get; private set; }
        public Header Header { get; private set; }
        public Footer Footer { get; private set; }
        public Weekdays Weekdays { get; private set; }
        public Weeknumbers Weeknumbers { get; private set; }
        public Month Month { get; private set; }
        public MonthDates Dates { get; private set; }
        public CultureInfo Culture { get; set; }
        /// <summary>
        /// ImageList, MinDate, MaxDate, SelectButton, SelectTrailingDates, ShowFooter and
        /// ShowTrailingDates are only stored: this stub never draws a footer or the neighbouring
        /// months' days, and its arrows go past any date, whereas the real control acts on these
        /// settings.
        /// </summary>
        public ImageList ImageList { get; set; }
        public DateTime MinDate { get; set; }
        public DateTime MaxDate { get; set; }
        public MouseButtons SelectButton { get; set; }
        public mcSelectionMode SelectionMode { get; set; }
        public bool SelectTrailingDates { get; set; }
        public bool ShowFooter { get; set; }
        public bool ShowTrailingDates { get; set; }

        private int firstDayOfWeek;
        /// <summary>1 = Sunday … 7 = Saturday; 0 takes the culture's first day.</summary>
        public int FirstDayOfWeek { get { return firstDayOfWeek; } set { firstDayOfWeek = value; Invalidate(); } }

        private DayOfWeek FirstDay
        {
            get { return firstDayOfWeek == 0 ? Culture.DateTimeFormat.FirstDayOfWeek : (DayOfWeek)((firstDayOfWeek - 1) % 7); }
        }

        /// <summary>Shows the month of the date.</summary>
        public void SelectDate(DateTime date)
        {
            ActiveMonth.Year = date.Year;
            ActiveMonth.Month = date.Month;
        }

        public void AddDateInfo(DateItem info)
        {
            Dates.Items.Add(info);
            Invalidate();
        }

        public void RemoveDateInfo(DateTime date)
        {
            Dates.Items.RemoveAll(i => i.Date.Date == date.Date);
            Invalidate();
        }

        private DateTime FirstOfMonth { get { return new DateTime(ActiveMonth.Year, ActiveMonth.Month, 1); } }

        /// <summary>The cell of a day of the active month: column by weekday, row by week.</summary>
        private Rectangle DayRect(DateTime day)
        {
            int offset = ((int)FirstOfMonth.DayOfWeek - (int)FirstDay + 7) % 7 + day.Day - 1;
            int w = Width / 7, h = Math.Max(1, (Height - HeaderHeight - WeekdayHeight) / 6);
            return new Rectangle(offset % 7 * w, HeaderHeight + WeekdayHeight + offset / 7 * h, w, h);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            g.Clear(BackColor);
            if (Month.BackgroundImage != null) g.DrawImage(Month.BackgroundImage, ClientRectangle);
            StringFormat center = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center };
            Rectangle header = new Rectangle(0, 0, Width, HeaderHeight);
            g.FillRectangle(SystemBrushes.ActiveCaption, header);
            using (Brush b = new SolidBrush(Header.TextColor))
            {
                g.DrawString(FirstOfMonth.ToString("Y", Culture), Header.Font, b, header, center);
                g.DrawString("<", Header.Font, b, new Rectangle(0, 0, HeaderHeight, HeaderHeight), center);
                g.DrawString(">", Header.Font, b, new Rectangle(Width - HeaderHeight, 0, HeaderHeight, HeaderHeight), center);
            }
            int w = Width / 7;
            for (int c = 0; c < 7; c++)
            {
                string name = Culture.DateTimeFormat.GetShortestDayName((DayOfWeek)(((int)FirstDay + c) % 7));
                g.DrawString(name, Weekdays.Font, SystemBrushes.ControlText, new Rectangle(c * w, HeaderHeight, w, WeekdayHeight), center);
            }
            for (DateTime day = FirstOfMonth; day.Month == ActiveMonth.Month; day = day.AddDays(1))
            {
                DayQueryInfo?.Invoke(this, new DayQueryInfoEventArgs(day));
                Rectangle r = DayRect(day);
                DateItem[] info = Dates.DateInfo(day);
                if (info.Length > 0)
                {
                    // Only the first DateItem of a day is drawn, and only its BackColor1; the rest
                    // of the real DateItem's formatting, such as its text or image, has nothing to
                    // match it here.
                    using (Brush b = new SolidBrush(info[0].BackColor1)) g.FillRectangle(b, r);
                }
                g.DrawRectangle(SystemPens.ControlDark, r);
                g.DrawString(day.Day.ToString(), Month.DateFont, SystemBrushes.ControlText, r, center);
            }
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            if (e.Y < HeaderHeight)
            {
                DateTime month = FirstOfMonth.AddMonths(e.X < HeaderHeight ? -1 : (e.X > Width - HeaderHeight ? 1 : 0));
                SelectDate(month);
                return;
            }
            for (DateTime day = FirstOfMonth; day.Month == ActiveMonth.Month; day = day.AddDays(1))
            {
                if (DayRect(day).Contains(e.Location))
                {
                    DayClick?.Invoke(this, new DayClickEventArgs(day.ToString("yyyy-MM-dd")));
                    Invalidate();
                    return;
                }
            }
        }
    }
}
