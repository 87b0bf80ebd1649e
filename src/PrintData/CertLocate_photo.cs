/*
 * Holds the print positions for a sheet: fixed header and footer rectangles, plus one set of
 * rectangles for a single entry (seat number, photo, name and two IDs) laid out in a grid five
 * entries wide. The constructor puts that entry in the first cell, and AddLocate moves it to any
 * other cell.
 */
using System.Drawing;

namespace 新版校级报名管理系统.PrintData
{
    public class CertLocate_photo
    {
        public Rectangle test_type;
        public Rectangle unit_name;
        public Rectangle test_time;
        public Rectangle seat_no;
        public Rectangle campus_name;
        public Rectangle lab_name;

        public RectangleF Photo_File;

        public Rectangle Stud_Name;
        public Rectangle Test_ID;
        public Rectangle Cert_ID;
        public Rectangle note;
        public Rectangle sign_in;
        public CertLocate_photo()
        { 
            test_type = new Rectangle(10, 10, 190, 8);
            unit_name = new Rectangle(10, 22, 100, 6);
            campus_name = new Rectangle(110, 22, 90, 6);
            test_time = new Rectangle(10, 27, 100, 6);
            lab_name = new Rectangle(110, 27, 90, 6);

            seat_no = new Rectangle(10,33, 6, 5);
            Photo_File=new Rectangle (15,33, 22, 30);
            Stud_Name = new Rectangle(10, 63, 35, 5);
            Test_ID = new Rectangle(10, 67, 35, 5);
            Cert_ID = new Rectangle (10, 71, 35, 5);
            note = new Rectangle(10, 263, 190, 18);
            sign_in = new Rectangle(10, 281, 190,  10);
        }
        /// <summary>
        /// shu is 1-based. Index shu - 1 gives column i and row j, and each cell is 37 wide and 45
        /// tall. Example: shu = 7 gives i = 1, j = 1, so seat_no moves to (47, 78) and Photo_File
        /// to (52, 78). shu = 1 reproduces the constructor's positions, and the header and footer
        /// rectangles are never moved.
        /// </summary>
        public void AddLocate(int shu)
        {
            shu--;

            int i = shu % 5;//列号
            int j = shu / 5;//行号
            seat_no=new Rectangle (10+i*37, 33+j*45, 6, 5);

            Photo_File=new RectangleF (15+i*37, 33+j*45, 22, 30);
            Stud_Name = new Rectangle(10 + i * 37, 63 + j * 45, 35, 5);
            Test_ID = new Rectangle(10 + i * 37, 67 + j * 45, 35, 5);
            Cert_ID = new Rectangle(10 + i * 37, 71 + j * 45, 35, 5);

        }
    }
}
