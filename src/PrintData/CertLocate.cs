/*
 * Holds the drawing positions for each item printed on a certificate page: text anchors as Points
 * and image or text boxes as RectangleF. The constructor runs initLocate, which sets a base layout
 * and the box sizes. AddLocate then moves every anchor by an offset, for example to draw another
 * copy elsewhere on the sheet. Callers read the public fields directly when drawing.
 */
using System.Drawing;

namespace 新版校级报名管理系统.PrintData
{
    public class CertLocate
    {
        /// <summary>
        /// Every instance gets the base layout here, including the RectangleF sizes that AddLocate
        /// never sets.
        /// </summary>
        public CertLocate()
        {
            initLocate();
        }

        /// <summary>
        /// The text rows share X 10, and from Stud_Name down each row sits 5 units below the last,
        /// from Y 22 to Class_Name at Y 72.
        /// </summary>
        public void initLocate()
        {
            Unit_Name.X = 10;
            Unit_Name.Y = 10;
            Title.X = 10;
            Title.Y = 15;
            TitleLine.X = 10;
            TitleLine.Y = 20;
            Stud_Name.X = 10;
            Stud_Name.Y = 22;
            Test_ID.X = 10;
            Test_ID.Y = 27;
            Cert_ID.X = 10;
            Cert_ID.Y = 32;
            Test_Date.X = 10;
            Test_Date.Y = 37;
            Test_Time.X = 10;
            Test_Time.Y = 42;
            Course.X = 10;
            Course.Y = 47;
            Lab_Name.X = 10;
            Lab_Name.Y = 52;
            Seat_No.X = 10;
            Seat_No.Y = 57;
            Spec_Name.X = 10;
            Spec_Name.Y = 62;
            Grade_Name.X = 10;
            Grade_Name.Y = 67;
            Class_Name.X = 10;
            Class_Name.Y = 72;
            // The photo box sits right of the text column, starting level with Stud_Name at Y 22.
            Photo_File.X = 69;
            Photo_File.Y = 22;
            Photo_File.Width = 28;
            Photo_File.Height = 34;
            wechat_ph.X = 71;
            wechat_ph.Y = 67;
            wechat_ph.Width = 25;
            wechat_ph.Height = 25;
            wechat_msg.X = 75;
            wechat_msg.Y = 92;
            
            HelpTitle.X = 10;
            HelpTitle.Y = 70;
            HelpContent.X = 10;
            HelpContent.Y = 75;
            HelpContent.Width = 59;
            HelpContent.Height = 20;
            seal_ph.X = 45;
            seal_ph.Y = 40;
            seal_ph.Width = 32;
            seal_ph.Height = 32;
        }
        /// <summary>
        /// Each coordinate is recomputed from fixed base constants, not from the current value, so
        /// offsets never add up: calling AddLocate(100, 50) twice still leaves Unit_Name at (110,
        /// 60). Width and Height keep whatever initLocate set.
        /// </summary>
        public void AddLocate(int width,int height)
        {
            Unit_Name.X = 10+width;
            Unit_Name.Y = 10+height;
            Title.X = 10 + width;
            Title.Y = 15 + height;
            TitleLine.X = 10 + width;
            TitleLine.Y = 20 + height;
            Stud_Name.X = 10 + width;
            Stud_Name.Y = 22 + height;
            Test_ID.X = 10 + width;
            Test_ID.Y = 27 + height;
            Cert_ID.X = 10 + width;
            Cert_ID.Y = 32 + height;
            Test_Date.X = 10 + width;
            Test_Date.Y = 37 + height;
            Test_Time.X = 10 + width;
            Test_Time.Y = 42 + height;
            Course.X = 10 + width;
            Course.Y = 47 + height;
            Lab_Name.X = 10 + width;
            Lab_Name.Y = 52 + height;
            Seat_No.X = 10 + width;
            Seat_No.Y = 57 + height;
            Spec_Name.X = 10 + width;
            Spec_Name.Y = 62 + height;
            Grade_Name.X = 10 + width;
            Grade_Name.Y = 67 + height;
            Class_Name.X = 10 + width;
            Class_Name.Y = 72 + height;
            Photo_File.X = 69 + width;
            Photo_File.Y = 22 + height;
            HelpTitle.X = 10+width;
            HelpTitle.Y = 70+height;
            wechat_ph.X = 73 + width;
            wechat_ph.Y = 67 + height;
            wechat_msg.X = 75 + width;
            wechat_msg.Y = 92 + height;
            HelpContent.X = 10+width;
            HelpContent.Y = 75+height;
            seal_ph.X = 45 + width;
            seal_ph.Y = 40 + height; 
        }
        
        /// <summary>
        /// These are fields, not properties, so the X and Y assignments above change the stored
        /// struct in place.
        /// </summary>
        public Point Unit_Name;
        public Point Title;
        public Point TitleLine;
        public Point Stud_Name;
        public Point Test_ID;
        public Point Cert_ID;
        public Point Test_Date;
        public Point Test_Time;
        public Point Course;
        public Point Stud_ID;
        public Point Lab_Name;
        public Point Seat_No;
        public Point Spec_Name;
        public Point Grade_Name;
        public Point Class_Name;
        public Point HelpTitle;
        public RectangleF HelpContent;
        public RectangleF Photo_File;
        public RectangleF wechat_ph;
        public Point wechat_msg;
        public RectangleF seal_ph;
    }
}
