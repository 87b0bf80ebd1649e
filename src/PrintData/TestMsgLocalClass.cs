/*
 * Holds print positions for a tabular sheet: title lines, a table frame, one row of column cells,
 * and the point QZ at (10, 282) below the table. The seven column cells sit edge to edge from x =
 * 10 to x = 190, each 8 tall, starting at y = 27, the top of the table.
 */
using System.Drawing;

namespace 新版校级报名管理系统.PrintData
{
   public class TestMsgLocalClass
    {
        public Rectangle  Unit_Name;
        public Rectangle Title1;
        public Rectangle Title2;
        public Rectangle Title3;
        public Rectangle Table;
        public Rectangle XuHao;
        public Rectangle Stud_Name;
        public Rectangle Sex;
        public Rectangle Cert_ID;
        public Rectangle Test_ID;
        public Rectangle Course;
        public Rectangle QD;
        public Point  QZ;
        public TestMsgLocalClass()
        {
          Unit_Name=new Rectangle(10,10,190,5);
          Title1=new Rectangle(10,14,190,5);
          Title2=new Rectangle(10,18,190,5);
          Title3=new Rectangle(10,22,190,5);
          Table=new Rectangle(10,27,190,248);
          XuHao=new Rectangle(10,27,12,8);
          Stud_Name=new Rectangle(22,27,20,8);
          Sex=new Rectangle(42,27,12,8);
          Cert_ID=new Rectangle(54,27,38,8);
          Test_ID=new Rectangle(92,27,38,8);
          Course=new Rectangle(130,27,28,8);
          QD=new Rectangle(158,27,32,8);
          QZ=new Point(10,282);
        }
        /// <summary>
        /// Moves only the seven row cells down by shu, and the shifts add up: two calls with 8 take
        /// them from y = 27 to y = 43. Titles, Table and QZ stay where they are.
        /// </summary>
        public void  Addshu(int shu)
        {
            XuHao.Y += shu;
            Stud_Name.Y += shu;
            Sex.Y += shu;
            Cert_ID.Y += shu;
            Test_ID.Y += shu;
            Course.Y += shu;
            QD.Y += shu;
        }
    }
}
