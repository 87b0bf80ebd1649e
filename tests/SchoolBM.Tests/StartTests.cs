/*
 * Checks start-up against the test database and licence. The first test calls TestHelper.start and
 * then reads the unit, current exam and course lists that mainFrm exposes statically. The second
 * test writes its own encrypted licence to a temp folder and passes it straight to a new
 * Course_Tbl, so it does not need start.
 */
using System;
using System.IO;
using Xunit;
using 新版校级报名管理系统;
using 新版校级报名管理系统.Interface;
using 新版校级报名管理系统.Tbl;

namespace SchoolBM.Tests
{
    /// <summary>
    /// The "app" collection keeps these tests from running at the same time as other classes in
    /// that collection, because they share mainFrm's static fields and the same database.
    /// </summary>
    [Collection("app")]
    public class StartTests
    {
        [Fact]
        public void start_loads_defaults_from_database_and_exam_from_test_lic()
        {
            // Must run first, since every later assertion reads static fields that start fills.
            TestHelper.start();
            Assert.Equal("142780", mainFrm.unit_tbl.unit_id);
            //test.lic 中的考试登记到 test_time，最新的一个成为当前考试
            Assert.Equal("26", mainFrm.test_tbl.year_id);
            Assert.Equal("2", mainFrm.test_tbl.year_no);
            Assert.Equal("英语应用能力考试", mainFrm.test_tbl.test_type);
            Assert.False(mainFrm.IFtgx);
            Assert.Equal(2, mainFrm.course_tbl.course_list.Count);
            Assert.Equal(2, mainFrm.course_tbl.test_time_list.Count);
            Assert.True(mainFrm.course_tbl.check_ksdata());
            // Exactly one test_time row for this unit and exam shows the licence exam was
            // registered once.
            Assert.Equal(1, mainFrm.test_tbl.find_test_time_tbl_unit(mainFrm.DB.dbconn, "26", "2", "英语应用能力考试", "142780").Rows.Count);
        }

        [Fact]
        public void check_ksdata_refuses_self_scheduled_exam_after_end_date()
        {
            string dir = Path.Combine(Path.GetTempPath(), "schoolbm_lic");
            Directory.CreateDirectory(Path.Combine(dir, "sysdat"));
            // Copies the shipped test.xml with end_date moved into the past; the Replace changes
            // nothing unless the file holds that exact attribute text.
            string xml = File.ReadAllText(Path.Combine(TestHelper.app_dir, "sysdat/test.xml")).Replace("end_date=\"2027-06-30\"", "end_date=\"2020-06-30\"");
            File.WriteAllText(Path.Combine(dir, "sysdat/test.xml"), xml);
            FIO.EncryptFile(Path.Combine(dir, "sysdat/test.xml"), Path.Combine(dir, "sysdat/test.lic"));
            Course_Tbl c = new Course_Tbl();
            // Reads the temp folder, so this licence is used instead of the application's own.
            c.read_test_param(dir, "26", "2", "计算机通过性考试");
            // b_self of 1 marks the exam as self-scheduled, which is the case where the past end
            // date makes check_ksdata return false.
            Assert.Equal(1, c.b_self);
            Assert.False(c.check_ksdata());
        }
    }
}
