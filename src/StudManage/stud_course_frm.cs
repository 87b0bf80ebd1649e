/*
 * Lets the user edit which exam courses one student is registered for. The constructor takes the
 * student's row and keeps its id; on Load, show_list fills the left list with that student's
 * registered courses. init_courselist then fills the right list with every configured course not
 * already on the left. The arrow buttons move courses between the two lists, and each move
 * rebuilds the right list. Save checks the course count and whether the student already has an
 * exam room, then rewrites the student's records in save_course.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace 新版校级报名管理系统.StudManage {
    public partial class stud_course_frm : 新版校级报名管理系统.Interface.normal_frm{
        /// <summary>
        /// Id of the student row being edited. It stays 0 when the parameterless constructor is
        /// used or the passed row is null.
        /// </summary>
        public long lid;
        /// <summary>
        /// Source row for the student. save_course reads its id, certificate or student number, and
        /// personal fields from it.
        /// </summary>
        public DataRow stud_row;

        public stud_course_frm() {
            InitializeComponent();
        }

        public stud_course_frm(DataRow stud_row) {
            InitializeComponent();
            this.stud_row = stud_row;
            // A null row skips reading the id, so lid keeps its default of 0.
            if (this.stud_row == null) return;
            lid = Convert_Cls.get_fieldvalue_long_0(stud_row["id"]);
        }

        //显示考生报考科目信息
        public void show_list(long lid) {
            //调用考生信息
            courselist.Items.Clear();
            bmcourselist.Items.Clear();
            新版校级报名管理系统.Tbl.Student_Due_Tbl student_due_tbl = new 新版校级报名管理系统.Tbl.Student_Due_Tbl();
            // The lookup is scoped by the current unit, year, batch and test type taken from
            // mainFrm, plus the student id.
            DataTable dt = student_due_tbl.get_Student_Mess_Tbl_course_dt_by_id(
                mainFrm.unit_tbl.unit_id, mainFrm.test_tbl.year_id, mainFrm.test_tbl.year_no, mainFrm.test_tbl.test_type, lid);
            // With no result table, Save is disabled and both lists stay empty.
            if (dt == null) {
                savebtn.Enabled = false;
                return;
            }
            foreach (DataRow dr in dt.Rows) {
                string course = Convert_Cls.get_fieldvalue_str(dr["course"]);
                bmcourselist.Items.Add(course);
            }
            // The right list depends on the left one, so it is rebuilt only after the registered
            // courses are loaded.
            init_courselist();
        }

        // 初始化科目列表
        public void init_courselist() {
            // For each configured course, it does a linear scan of the left list and adds the
            // course to the right list only if no match is found. For example, courses {A,B,C}
            // with {B} registered leave {A,C}. Any exception empties the right list.
            try {
                courselist.Items.Clear();
                bool ok;
                foreach (新版校级报名管理系统.Tbl.course_cls tbl in mainFrm.course_tbl.course_list) {
                    ok = false;
                    for (int i = 0; i < bmcourselist.Items.Count; i++) {
                        string course = Convert_Cls.get_fieldvalue_str(bmcourselist.Items[i]);
                        if (tbl.course_name.Equals(course)) {
                            ok = true;
                            break;
                        }
                    }
                    if (!ok) courselist.Items.Add(tbl.course_name);
                }
            } catch { courselist.Items.Clear(); }
        }

        /// <summary>
        /// init_icon runs before the lists are filled, and show_list uses lid as set by the
        /// constructor.
        /// </summary>
        private void stud_course_frm_Load(object sender, EventArgs e) {
            init_icon();
            show_list(lid);
        }

        //从报考科目列表中移除选中科目
        private void moverightbtn_Click(object sender, EventArgs e) {
            // With nothing selected, the method does nothing. Removing a course from the left list
            // lets it reappear on the right after the rebuild.
            if (bmcourselist.SelectedIndex < 0) return;
            bmcourselist.Items.RemoveAt(bmcourselist.SelectedIndex);
            init_courselist();
        }

        private void moveleftbtn_Click(object sender, EventArgs e) {
            if (courselist.SelectedIndex < 0) return;
            // The selected course text is appended to the left list. The rebuild then drops it
            // from the right list, so it cannot be added twice.
            string course_name = courselist.Text;
            bmcourselist.Items.Add(course_name);
            init_courselist();
        }

        private void savebtn_Click(object sender, EventArgs e) {
            // Count limits are checked first, then the assignment state. save_course repeats the
            // assignment check itself.
            if (!check_shu()) return;
            if (!check_assigned(lid)) return;
            save_course();
        }

        //检测科目个数关系
        public bool check_shu() {
            bool ok;
            try {
                // An empty left list is always rejected, whatever the test type.
                if (bmcourselist.Items.Count < 1) {
                    msg_box_information("每个考生至少要报考一个科目，当前报考科目为空。", 2);
                    return false;
                }
                // The upper limit depends on the test type. Computer tests allow 2 courses, so 3
                // is rejected. The English tests allow 1. Test types not listed here have no upper
                // limit in this method.
                switch (mainFrm.test_tbl.test_type) {
                    case "计算机水平考试":
                    case "计算机通过性考试":
                        if (bmcourselist.Items.Count > 2) {
                            msg_box_information("每个考生最多只能报考两个科目", 2);
                            return false;
                        }
                        break;
                    case "英语应用能力考试":
                    case "英语应用能力口语考试":
                        if (bmcourselist.Items.Count > 1) {
                            msg_box_information("每个考生最多只能报考一个科目", 2);
                            return false;
                        }
                        break;
                    case "高级职业英语考试":
                        if (bmcourselist.Items.Count > 1) {
                            msg_box_information("每个考生最多只能报考一个科目", 2);
                            return false;
                        }
                        break;
                }
                ok = true;
            } catch {
                msg_box_information("检测科目信息时发生异常。", 2);
                ok = false;
            }
            return ok;
        }

        public bool check_assigned(long lid) {
            新版校级报名管理系统.Tbl.Student_Due_Tbl student_due_tbl = new 新版校级报名管理系统.Tbl.Student_Due_Tbl();
            // The flag code decides the result: 0 allows editing, 1 means the student already has
            // an exam room, and -1 or any other value is reported as an error. Only 0 returns
            // true.
            int get_flag = student_due_tbl.get_Student_Mess_Tbl_assign_flag(
                mainFrm.unit_tbl.unit_id, mainFrm.test_tbl.year_id, mainFrm.test_tbl.year_no, mainFrm.test_tbl.test_type, this.lid);
            switch (get_flag) {
                case 0:
                    return true;
                case 1:
                    msg_box_information("考生已安排考场，不能修改考生报考科目", 3);
                    return false;
                case -1:
                    msg_box_information("修改考生考试科目时发生异常。", 3);
                    return false;
                default:
                    msg_box_information("修改考生考试科目时发生异常", 3);
                    return false;
            }
        }

        //保存科目配置
        public void save_course() {
            try {
                // The assignment and non-empty checks are repeated so the method stops early if it
                // is called directly.
                if (!check_assigned(lid)) return;
                if (bmcourselist.Items.Count < 1) return;
                新版校级报名管理系统.Tbl.Student_Due_Tbl student_due_tbl = new 新版校级报名管理系统.Tbl.Student_Due_Tbl();
                //删除该证件号下除当前记录外的所有考生信息
                string cert_id = Convert_Cls.get_fieldvalue_str(stud_row[mainFrm.IFtgx ? "stud_id" : "cert_id"]);
                long id = Convert_Cls.get_fieldvalue_long_0(stud_row["id"]);
                student_due_tbl.delete_Student_Mess_Tbl_rows_by_cert_id(
                    mainFrm.unit_tbl.unit_id, mainFrm.test_tbl.year_id, mainFrm.test_tbl.year_no, mainFrm.test_tbl.test_type, cert_id, id);
                //保存第一个
                string course = Convert_Cls.get_fieldvalue_str(bmcourselist.Items[0]);
                // The first course overwrites the course field of the existing record, which is
                // kept under its original id.
                student_due_tbl.update_Student_Mess_Tbl_row_course(mainFrm.DB.dbconn, id, course);
                // Only a second course adds a row. With exactly 2 items, one new record is
                // inserted. Items beyond the second are not written here.
                if (bmcourselist.Items.Count == 2) {//保存第二个
                    string course2 = Convert_Cls.get_fieldvalue_str(bmcourselist.Items[1]);
                    // The new record copies unit, year, batch, test type, organisation and
                    // personal fields from stud_row, and takes the second course.
                    新版校级报名管理系统.Tbl.Student_Mess_Tbl tbl = new 新版校级报名管理系统.Tbl.Student_Mess_Tbl();
                    tbl.unit_id = Convert_Cls.get_fieldvalue_str(stud_row["unit_id"]);
                    tbl.year_id = Convert_Cls.get_fieldvalue_str(stud_row["year_id"]);
                    tbl.year_no = Convert_Cls.get_fieldvalue_str(stud_row["year_no"]);
                    tbl.test_type = Convert_Cls.get_fieldvalue_str(stud_row["test_type"]);
                    tbl.acad_name = Convert_Cls.get_fieldvalue_str(stud_row["acad_name"]);
                    tbl.depa_name = Convert_Cls.get_fieldvalue_str(stud_row["depa_name"]);
                    tbl.spec_name = Convert_Cls.get_fieldvalue_str(stud_row["spec_name"]);
                    tbl.grade_name = Convert_Cls.get_fieldvalue_str(stud_row["grade_name"]);
                    tbl.class_name = Convert_Cls.get_fieldvalue_str(stud_row["class_name"]);
                    tbl.stud_id = Convert_Cls.get_fieldvalue_str(stud_row["stud_id"]);
                    tbl.stud_name = Convert_Cls.get_fieldvalue_str(stud_row["stud_name"]);
                    tbl.stud_sex = Convert_Cls.get_fieldvalue_str(stud_row["stud_sex"]);
                    tbl.cert_type = Convert_Cls.get_fieldvalue_str(stud_row["cert_type"]);
                    tbl.cert_id = Convert_Cls.get_fieldvalue_str(stud_row["cert_id"]);
                    tbl.course = course2;
                    tbl.photo_sn = Convert_Cls.get_fieldvalue_str(stud_row["photo_sn"]);
                    tbl.course_id = "";
                    tbl.photo_file = "";
                    // The new record is marked as paid and unassigned, with empty exam id and
                    // course id and seat and batch numbers set to 0.
                    tbl.toll_flag = true;
                    tbl.assign_flag = false;
                    tbl.ks_pc = 0;
                    tbl.test_date = Convert_Cls.get_fieldvalue_dtime("2001-1-1");
                    tbl.test_time = Convert_Cls.get_fieldvalue_dtime("2001-1-1");
                    tbl.test_id = "";
                    tbl.seat_no = 0;
                    tbl.insert_Student_Mess_Tbl_row();
                }
                // The success message is shown only after the delete, update and any insert have
                // completed without an exception.
                msg_box_information("考生考试科目已保存。", 3);
            } catch {
                msg_box_information("保存考生考试科目时发生异常。", 3);
            }
        }
    }
}
