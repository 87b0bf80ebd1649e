/*
 * Holds the drawing positions of each certificate field and switches between two layouts. The
 * constructor applies the first layout: one column at X 10 with rows 5 apart, and a photo box to
 * the right. initLocate_Style2 instead places the fields in a grid with rows at Y 11 and 16.
 * AddLocate rebuilds the first layout shifted by an offset. AddLocate_Style2 adds its offset to
 * the current positions, so call initLocate_Style2 before it to avoid stacking shifts.
 */
using System.Drawing;
namespace 新版校级报名管理系统.PrintData
{
    public class CertLocateHDZL
    {
        /// <summary>
        /// These are public fields, not properties, so callers and the methods below can set X and
        /// Y in place; as properties, such assignments on the returned struct copy would not
        /// compile.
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
        public Point QM;


        public Point HelpTitle;
        public RectangleF HelpContent;
        
        
        /// <summary>
        /// Top-left corner and size of the photo box; only the two layout methods set its size.
        /// </summary>
        public RectangleF Photo_File;
        //初始化坐标定位

        public CertLocateHDZL()
        {
            Unit_Name = new Point();
            Title = new Point();
            TitleLine = new Point();

            Stud_Name = new Point();
            Cert_ID = new Point();
            Course = new Point();
            Stud_ID = new Point();
            Spec_Name = new Point();
            Grade_Name = new Point();
            Class_Name = new Point();
            QM = new Point();
            Photo_File = new RectangleF();
            // Test_ID, HelpTitle and the other positions not set here or in initLocate stay at (0,
            // 0).
            initLocate();
        }
        /// <summary>
        /// 初始化坐标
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
          
            Cert_ID.X = 10;
            Cert_ID.Y = 27;
          
            Course.X = 10;
            Course.Y = 32;
            
            Spec_Name.X = 10;
            Spec_Name.Y = 37;
          

            Grade_Name.X = 10;
            Grade_Name.Y = 42;
          
            Class_Name.X = 10;
            Class_Name.Y = 47;

            QM.X = 10;
            QM.Y = 52;

            Photo_File.X = 69;
            Photo_File.Y = 22;
            Photo_File.Width = 28;
            Photo_File.Height = 34;
        }

        //添加打印样式2的坐标值
        //定义原始的坐标位置
        public void initLocate_Style2()
        {
            TitleLine.X = 10;
            TitleLine.Y = 9;

            Photo_File.X = 10;
            Photo_File.Y = 10;
            Photo_File.Width = 9;
            Photo_File.Height = 11;

            Stud_Name.X = 22;
            Stud_Name.Y = 11;

            Cert_ID.X = 82;
            Cert_ID.Y = 11;
            Grade_Name.X = 127;
            Grade_Name.Y = 16;
            Class_Name.X = 150;
            Class_Name.Y = 11;
            Course.X = 22;
            Course.Y = 16;
            Spec_Name.X = 82;
            Spec_Name.Y = 16;
            QM.X = 150;
            QM.Y = 16;

            Unit_Name.X = 10;
            Unit_Name.Y = 7;

            Title.X = 10;
            Title.Y = 13;

            // This later assignment replaces the (10, 9) set at the top of the method, so
            // TitleLine ends at (10, 18).
            TitleLine.X = 10;
            TitleLine.Y = 18;
        }

        //增加偏移值
        public void AddLocate_Style2(int width, int height)
        {
            // Offsets are added to the current values, so two calls with (5, 5) after
            // initLocate_Style2 move Stud_Name from (22, 11) to (32, 21).
            Unit_Name.X += width;
            Unit_Name.Y += height;

            Title.X += width;
            Title.Y += height;

            TitleLine.X += width;
            TitleLine.Y += height;

            Stud_Name.X += width;
            Stud_Name.Y += height;

            Cert_ID.X += width;
            Cert_ID.Y += height;

            Course.X += width;
            Course.Y += height;

            Spec_Name.X += width;
            Spec_Name.Y += height;

            
            Grade_Name.X += width;
            Grade_Name.Y += height;

            
            Class_Name.X += width;
            Class_Name.Y += height;

            QM.X += width;
            QM.Y += height;

            // Only the corner moves and the box keeps its size; the int offset is widened to
            // float.
            Photo_File.X += width;
            Photo_File.Y += height;
        }

        public void AddLocate(int width, int height)
        {
            // Each position is rebuilt from the first layout's base plus the offset, so repeated
            // calls don't add up. For example, AddLocate(100, 60) puts Stud_Name at (110, 82) and
            // QM at (110, 112).
            Unit_Name.X = 10 + width;
            Unit_Name.Y = 10 + height;
            
            Title.X = 10 + width;
            Title.Y = 15 + height;
            
            TitleLine.X = 10+width;
            TitleLine.Y = 20+height;
            
            Stud_Name.X = 10 + width;
            Stud_Name.Y = 22 + height;
            
            Cert_ID.X = 10 + width;
            Cert_ID.Y=27 + height;
            
            Course.X = 10 + width;
            Course.Y = 32 + height;
      

            Spec_Name.X = 10 + width;
            Spec_Name.Y = 37 + height;

            Grade_Name.X = 10 + width;
            Grade_Name.Y = 42 + height;

            Class_Name.X = 10 + width;
            Class_Name.Y = 47 + height;

            QM.X = 10 + width;
            QM.Y = 52 + height;

            // Width and height are not reset here, so after initLocate_Style2 the box keeps 9 by
            // 11 rather than 28 by 34.
            Photo_File.X =( 69 + width);
            Photo_File.Y = (22 + height);
        }

    }
}
