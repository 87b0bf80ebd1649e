/*
 * Chooses which exam room (lab) and which course to arrange next for the current unit, year and
 * test type held on mainFrm. Kcap_Cls first loads rooms into lab_list with one of the two
 * init_lab_list methods, and per-course student counts into course_list with init_course_list.
 * Later calls all read these two lists. get_lab_list_idx narrows the open rooms through a fixed
 * chain of filters, and each filter keeps only the ties on one measure. get_course_list_idx does
 * the same for courses, given a chosen room. Each filter takes its list by ref, copies it to an
 * array, clears it and re-adds the survivors, so callers get back the remaining ties rather than
 * one winner.
 */
using System;
using System.Collections.Generic;

using System.Data;

using 新版校级报名管理系统.Tbl;

namespace 新版校级报名管理系统.Tbl
{
    /// <summary>
    /// 考场安排类
    /// </summary>
    public class Kcap_Cls
    {
        //考场列表
        public List<lab_tbl_struct> lab_list = new List<lab_tbl_struct>();
        //学科列表
        public List<course_tbl_struct> course_list = new List<course_tbl_struct>();
        //考场列表当前下标
        public int lab_list_idx = -1;
        //学科列表当前下标
        public int course_list_idx = -1;


        /// <summary>
        /// 初试化考场列表
        /// 多学科模式
        /// </summary>
        public void init_lab_list_morecourse()
        {
            // The list is rebuilt from scratch on every call. If the query returns null, the list
            // stays empty.
            lab_list.Clear();
            LabMsg_Tbl labmsg_tbl = new LabMsg_Tbl();
            DataTable lab_dt = new DataTable();
            // Rows are the rooms the database reports as arrangeable for the unit, year and test
            // type currently set on mainFrm.
            lab_dt = labmsg_tbl.get_LabMsg_Tbl_dt_canap(mainFrm.unit_tbl.unit_id, mainFrm.test_tbl.year_id, mainFrm.test_tbl.year_no, mainFrm.test_tbl.test_type);
            if (lab_dt == null)
            {
                return;
            }

            // Rows keep their database order, and that order becomes the tie order inside every
            // later filter.
            for (int i = 0; i < lab_dt.Rows.Count; i++)
            {
                lab_tbl_struct lab_item = new lab_tbl_struct();
                lab_item.lab_name = Convert_Cls.get_fieldvalue_str(lab_dt.Rows[i]["lab_name"]);
                lab_item.max_shu = Convert_Cls.get_fieldvalue_int_0(lab_dt.Rows[i]["max_shu"]);
                // Every room starts unassigned after a reload.
                lab_item.b_assigned = false;
                lab_item.linkno = Convert_Cls.get_fieldvalue_int_0(lab_dt.Rows[i]["linkno"]);
                lab_item.linkshu = Convert_Cls.get_fieldvalue_int_0(lab_dt.Rows[i]["linkshu"]);
                // The yxlist and nolist columns become the room's preferred and excluded course
                // name lists, resolved through mainFrm.course_tbl.
                lab_item.yxcourse_list = labmsg_tbl.get_course_list(mainFrm.course_tbl, Convert_Cls.get_fieldvalue_str(lab_dt.Rows[i]["yxlist"]));
                lab_item.nocourse_list = labmsg_tbl.get_course_list(mainFrm.course_tbl, Convert_Cls.get_fieldvalue_str(lab_dt.Rows[i]["nolist"]));

                lab_list.Add(lab_item);
            }
        }//init_lab_list_morecourse定义结束


        /// <summary>
        /// 初试化考场列表
        /// 单学科模式
        /// </summary>
        public void init_lab_list_onecourse()
        {
            // Unlike the multi-course mode, rooms that share a group number (linkno of 1 or more)
            // are merged into one entry, so the group is handled as a single room.
            lab_list.Clear();
            LabMsg_Tbl labmsg_tbl = new LabMsg_Tbl();
            DataTable lab_dt = new DataTable();
            lab_dt = labmsg_tbl.get_LabMsg_Tbl_dt_canap(mainFrm.unit_tbl.unit_id, mainFrm.test_tbl.year_id, mainFrm.test_tbl.year_no, mainFrm.test_tbl.test_type);
            if (lab_dt == null)
            {
                return;
            }

            for (int i = 0; i < lab_dt.Rows.Count; i++)
            {
                //取出该条记录的组号信息
                int linkno = Convert_Cls.get_fieldvalue_int_0(lab_dt.Rows[i]["linkno"]);
                int max_shu = Convert_Cls.get_fieldvalue_int_0(lab_dt.Rows[i]["max_shu"]);

                // Rooms with linkno below 1 are never merged, and each becomes its own entry.
                if (linkno < 1)
                {
                    //没有设置组号的，单独一个项目
                    lab_tbl_struct lab_item = new lab_tbl_struct();
                    // The display name carries the capacity. For example, room A with max_shu 30
                    // becomes A◎30.
                    lab_item.lab_name = Convert_Cls.get_fieldvalue_str(lab_dt.Rows[i]["lab_name"]) + "◎" + max_shu;
                    lab_item.max_shu = max_shu;
                    lab_item.b_assigned = false;
                    lab_item.linkno = linkno;
                    lab_item.linkshu = Convert_Cls.get_fieldvalue_int_0(lab_dt.Rows[i]["linkshu"]);
                    lab_item.yxcourse_list = labmsg_tbl.get_course_list(mainFrm.course_tbl, Convert_Cls.get_fieldvalue_str(lab_dt.Rows[i]["yxlist"]));
                    lab_item.nocourse_list = labmsg_tbl.get_course_list(mainFrm.course_tbl, Convert_Cls.get_fieldvalue_str(lab_dt.Rows[i]["nolist"]));

                    lab_list.Add(lab_item);
                }
                else
                {
                    //有组号
                    //查找列表中有无这个组号，没有就直接添加一个新项目，有这个组号就更新这个项目里的信息
                    int find_result = find_lab_list_idx(linkno);
                    // find_lab_list_idx can only match an earlier grouped entry here, because
                    // ungrouped entries have linkno below 1 and the searched linkno is at least 1.
                    if (find_result < 0)
                    {
                        //没有这个项目
                        //直接添加
                        lab_tbl_struct lab_item = new lab_tbl_struct();
                        lab_item.lab_name = Convert_Cls.get_fieldvalue_str(lab_dt.Rows[i]["lab_name"]) + "◎" + max_shu;
                        lab_item.max_shu = max_shu;
                        lab_item.b_assigned = false;
                        lab_item.linkno = linkno;
                        lab_item.linkshu = Convert_Cls.get_fieldvalue_int_0(lab_dt.Rows[i]["linkshu"]);
                        lab_item.yxcourse_list = labmsg_tbl.get_course_list(mainFrm.course_tbl, Convert_Cls.get_fieldvalue_str(lab_dt.Rows[i]["yxlist"]));
                        lab_item.nocourse_list = labmsg_tbl.get_course_list(mainFrm.course_tbl, Convert_Cls.get_fieldvalue_str(lab_dt.Rows[i]["nolist"]));


                        // Starts a group entry whose name and capacity later rows with the same
                        // linkno extend.
                        lab_list.Add(lab_item);
                    }
                    else
                    {
                        //有这个项目
                        //加进来，把考场名连上，最大人数累加上，已安排设为false
                        lab_tbl_struct old_lab = lab_list[find_result];
                        // The merged entry keeps the first row's linkshu and course lists, and
                        // only its name and capacity grow. Example: A◎30 followed by B with 20
                        // seats gives A◎30●B◎20 and max_shu 50.
                        old_lab.lab_name = old_lab.lab_name + "●" + Convert_Cls.get_fieldvalue_str(lab_dt.Rows[i]["lab_name"]) + "◎" + max_shu;
                        old_lab.max_shu = old_lab.max_shu + max_shu;
                        old_lab.b_assigned = false;

                        // lab_tbl_struct is a struct, so old_lab is a copy. Assigning it back is
                        // what changes the list entry.
                        lab_list[find_result] = old_lab;
                    }
                }
            }//for结束
        }//init_lab_list_onecourse定义结束

        /// <summary>
        /// 查找并返回考场列表的下标
        /// </summary>
        /// <param name="linkno"></param>
        /// <returns></returns>
        public int find_lab_list_idx(int linkno)
        {
            // Linear scan that returns the first entry with the given linkno. It returns -1 when
            // the list is empty or nothing matches.
            if (lab_list.Count < 1)
            {
                return -1;
            }

            for (int i = 0; i < lab_list.Count; i++)
            {
                if (lab_list[i].linkno == linkno)
                {
                    return i;
                }
            }

            return -1;

        }//find_lab_list_idx定义结束

        /// <summary>
        /// 返回考场列表的字符串
        /// </summary>
        /// <returns></returns>
        public string get_lab_list_str(List<lab_tbl_struct> lab_list)
        {
            // Concatenates get_lab_str for each room of the passed list, which can be a filtered
            // list rather than the lab_list field.
            string str="";
            foreach (lab_tbl_struct item in lab_list)
            {
                str = str + get_lab_str(item);
            }

            return str;
        }

        /// <summary>
        /// 返回考场的字符串
        /// </summary>
        /// <returns></returns>
        public string get_lab_str(lab_tbl_struct lab_obj)
        {
            string str = "";
            string s = "";
            if (lab_obj.b_assigned)
            {
                s = "已安排";
            }
            else
            {
                s = "未安排";
            }
            // Produces two text lines per room: the name with its capacity, then the group number,
            // group count and arranged state.
            str = str + lab_obj.lab_name + "(" + lab_obj.max_shu + "人)" + "\r\n绑定组号：" + lab_obj.linkno + "绑定个数：" + lab_obj.linkshu + "|" + s + "\r\n";

            return str;

        }//get_lab_str定义结束

        /// <summary>
        /// 初试化使用学科数组
        /// </summary>
        public void init_course_list()
        {
            //清除列表
            course_list.Clear();

            Student_Mess_Tbl std_tbl=new Student_Mess_Tbl();

            DataTable courstj_dt=new DataTable();
            // The statistics use the same unit, year and test type on mainFrm as the room list.
            courstj_dt=std_tbl.get_test_mess_tbl_tj_by_course(mainFrm.unit_tbl.unit_id, mainFrm.test_tbl.year_id, mainFrm.test_tbl.year_no, mainFrm.test_tbl.test_type);

            if (courstj_dt == null)
            {
                // A null result leaves course_list empty, and then get_b_can_ap returns false for
                // every room.
                return;
            }

            foreach (DataRow row_item in courstj_dt.Rows)
            {
                // max_apshu, max_yxapshu and max_noapshu start at zero in each new item and are
                // only filled later by init_course_assignshu.
                course_tbl_struct course_item = new course_tbl_struct();
                course_item.course_name = Convert_Cls.get_fieldvalue_str(row_item["course"]);
                // course_tj is a field of the local struct variable, so init fills it in place
                // before the value is copied into the list.
                course_item.course_tj.init(row_item);

                course_list.Add(course_item);
            }

        }//定义结束

        /// <summary>
        /// 返回学科列表的字符串
        /// </summary>
        /// <returns></returns>
        public string get_course_list_str(List<course_tbl_struct> course_list)
        {
            string str = "";
            foreach (course_tbl_struct courseitem in course_list)
            {
                course_tbl_struct course_obj = courseitem;
                // Lists total, on-hold, arranged and unarranged student counts for each course,
                // with a dashed line after each course.
                str = str + course_obj.course_name + "学生统计：" + "\r\n" + "学生总数=" + course_obj.course_tj.stud_shu + "暂不安排人数=" + course_obj.course_tj.stop_shu + "\r\n" + "已安排人数=" + course_obj.course_tj.had_ap_shu + "未安排人数=" + course_obj.course_tj.no_ap_shu + "\r\n";
                str = str + "--------------------------------\r\n";
            }
            return str;
        }

        /// <summary>
        /// 方法：根据一定条件取出考场序号
        /// </summary>
        /// <returns></returns>
        public List<lab_tbl_struct> get_lab_list_idx(string unit_id,string year_id,string year_no,string test_type)
        {
            //可用考场列表
            List<lab_tbl_struct> ok_lab_list = new List<lab_tbl_struct>();

            //组一个可用考场列表
            //取出可用的和未安排的，可以
            get_lab_can_ap_list(ref ok_lab_list,unit_id,year_id,year_no,test_type);

            //排序最终要安排的列表
            get_lab_bfull_first(ref ok_lab_list);//满的优先

            // Filters run in a fixed order, each keeping only the ties left by the previous one:
            // full rooms first, then the most excluded courses, the most preferred courses, the
            // largest capacity and finally the largest linkshu.
            get_lab_noassign_maxlab(ref ok_lab_list);//剩余的最多

            get_lab_yxassign_maxlab(ref ok_lab_list);//优先安排实验室取最多的

            get_lab_canassignshu_minlab(ref ok_lab_list);//最大安排人数最多的优先安排

            get_lab_orderby_linkshu(ref ok_lab_list);

            // The result can hold several tied rooms, or none when no open room has a permitted
            // course with unarranged students.
            return ok_lab_list;
        }//get_lab序号定义结束

        /// <summary>
        /// 方法：组合一个可用考场的列表
        /// </summary>
        public void get_lab_can_ap_list(ref List<lab_tbl_struct> ok_lab_list, string unit_id, string year_id, string year_no, string test_type)
        {
            // A room qualifies when it has capacity, is not yet assigned, and get_b_can_ap finds a
            // permitted course with unarranged students in course_list. One student-count query
            // runs for each qualifying room.
            for (int i = 0; i < lab_list.Count; i++)
            {
                lab_tbl_struct lab_item = lab_list[i];
                if (lab_item.max_shu > 0 && !lab_item.b_assigned)
                {
                    //判断是否可安排学科
                    if (lab_item.get_b_can_ap(course_list))
                    {
                        //判断成功
                        lab_item.get_stud_shu(unit_id, year_id, year_no, test_type);
                        // lab_item is a copy, so the can_assign_shu that get_stud_shu fetched is
                        // stored only in the entry added to ok_lab_list, never in lab_list.
                        ok_lab_list.Add(lab_item);
                    }
                }
            }
        }//定义结束

        /// <summary>
        /// Keeps only the rooms whose B_FULL is true when at least one exists. Otherwise every room
        /// is put back in its original order, so the list shrinks only when full rooms are present.
        /// </summary>
        public void get_lab_bfull_first(ref List<lab_tbl_struct> ok_lab_list)
        {
            if (ok_lab_list.Count < 1)
            {
                return;
            }

            // The array preserves the input while ok_lab_list is cleared and refilled. Every
            // filter below uses the same copy, clear and refill pattern.
            lab_tbl_struct[] full_dim = new lab_tbl_struct[ok_lab_list.Count];
            ok_lab_list.CopyTo(full_dim);//复制出一份

            ok_lab_list.Clear();
            foreach (lab_tbl_struct labitem1 in full_dim)
            {
                if (labitem1.B_FULL)
                {
                    //满员就添加
                    ok_lab_list.Add(labitem1);
                }
            }

            // Example: flags full, not full, full leave the first and third rooms. With no full
            // room, the second loop restores all of them.
            if (ok_lab_list.Count > 0)
            {
                return;
            }

            foreach (lab_tbl_struct labitem2 in full_dim)
            {
                if (!labitem2.B_FULL)
                {
                    //未满员就添加
                    ok_lab_list.Add(labitem2);
                }
            }
        }//定义结束

        /// <summary>
        /// Keeps the rooms with the largest NO_SHU, the count of excluded courses. Example: counts
        /// 0, 2, 2 keep the last two rooms.
        /// </summary>
        public void get_lab_noassign_maxlab(ref List<lab_tbl_struct> ok_lab_list)
        {
            if (ok_lab_list.Count < 1)
            {
                return;
            }

            lab_tbl_struct[] full_dim = new lab_tbl_struct[ok_lab_list.Count];
            ok_lab_list.CopyTo(full_dim);//复制出一份

            int maxno=0;
            for (int j = 0; j < full_dim.Length; j++)
            {
                // ok_lab_list has not been cleared yet, so reading it gives the same values as
                // full_dim.
                if (maxno < ok_lab_list[j].NO_SHU)
                {
                    //记录不安排学科最多的个数
                    maxno = ok_lab_list[j].NO_SHU;
                }
            }

            // When no room excludes any course, the maximum stays 0 and the list is left
            // unchanged.
            if (maxno < 1)
            {
                return;
            }

            ok_lab_list.Clear();
            // Survivors keep their order from the input list.
            foreach (lab_tbl_struct labitem1 in full_dim)
            {
                if (labitem1.NO_SHU==maxno)
                {
                    ok_lab_list.Add(labitem1);
                }
            }

        }//定义结束

        /// <summary>
        /// Same pattern on YX_SHU: the rooms with the most preferred courses survive. If no room
        /// has a preferred course, the list is unchanged.
        /// </summary>
        public void get_lab_yxassign_maxlab(ref List<lab_tbl_struct> ok_lab_list)
        {
            if (ok_lab_list.Count < 1)
            {
                return;
            }

            lab_tbl_struct[] full_dim = new lab_tbl_struct[ok_lab_list.Count];
            ok_lab_list.CopyTo(full_dim);//复制出一份

            int maxno = 0;
            for (int j = 0; j < full_dim.Length; j++)
            {
                if (maxno < ok_lab_list[j].YX_SHU)
                {
                    //记录优先学科最多的个数
                    maxno = ok_lab_list[j].YX_SHU;
                }
            }

            if (maxno < 1)
            {
                return;
            }

            ok_lab_list.Clear();
            foreach (lab_tbl_struct labitem1 in full_dim)
            {
                if (labitem1.YX_SHU==maxno)
                {
                    ok_lab_list.Add(labitem1);
                }
            }
        }//定义结束

        /// <summary>
        /// Keeps the rooms with the largest linkshu. A list where every linkshu is below 1 is left
        /// untouched. This is the last filter get_lab_list_idx applies.
        /// </summary>
        public void get_lab_orderby_linkshu(ref List<lab_tbl_struct> ok_lab_list)
        {
            if (ok_lab_list.Count < 1)
            {
                return;
            }

            lab_tbl_struct[] full_dim = new lab_tbl_struct[ok_lab_list.Count];
            ok_lab_list.CopyTo(full_dim);//复制出一份

            int maxno = 0;
            for (int j = 0; j < full_dim.Length; j++)
            {
                if (maxno < ok_lab_list[j].linkshu)
                {
                    //记录最大
                    maxno = ok_lab_list[j].linkshu;
                }
            }

            if (maxno < 1)
            {
                return;
            }

            ok_lab_list.Clear();
            foreach (lab_tbl_struct labitem1 in full_dim)
            {
                if (labitem1.linkshu == maxno)
                {
                    ok_lab_list.Add(labitem1);
                }
            }
        }//定义结束

        /// <summary>
        /// Keeps the rooms with the largest max_shu. Example: capacities 30, 40, 40 keep the two
        /// 40-seat rooms.
        /// </summary>
        public void get_lab_canassignshu_minlab(ref List<lab_tbl_struct> ok_lab_list)
        {
            if (ok_lab_list.Count < 1)
            {
                return;
            }

            lab_tbl_struct[] full_dim = new lab_tbl_struct[ok_lab_list.Count];
            ok_lab_list.CopyTo(full_dim);//复制出一份

            int maxno = 0;
            for (int j = 0; j < full_dim.Length; j++)
            {
                if (maxno < ok_lab_list[j].max_shu)
                {
                    //记录最大安排人数
                    maxno = ok_lab_list[j].max_shu;
                }
            }

            if (maxno < 1)
            {
                return;
            }

            ok_lab_list.Clear();
            foreach (lab_tbl_struct labitem1 in full_dim)
            {
                if (labitem1.max_shu == maxno)
                {
                    ok_lab_list.Add(labitem1);
                }
            }

        }//定义结束

        /// <summary>
        ///返回指定考场要安排的学科列表
        /// </summary>
        /// <returns></returns>
        public List<course_tbl_struct> get_course_list_idx(lab_tbl_struct lab_obj, string unit_id, string year_id, string year_no, string test_type)
        {
            //初试化学科列表中的信息:可安排人数
            init_course_assignshu(unit_id, year_id, year_no, test_type);

            //返回的学科序号列表
            List<course_tbl_struct> ok_course_list = new List<course_tbl_struct>();

            //构建要安排的学科的学科列表
            get_course_hasstud_list(ref ok_course_list, lab_obj);
            // init_course_assignshu has just added every open room's capacity into the course
            // totals the later filters compare. The method returns an empty list when no course
            // with unarranged students is allowed in this room.
            if (ok_course_list.Count < 1)
            {
                return ok_course_list;
            }
            //以上是取出还有未安排的学科，根据组内不可安排学科过滤

            if (lab_obj.YX_SHU > 0)
            {
                //有优先学科，过滤学科
                get_course_yxcourselist(ref ok_course_list, lab_obj);
            }

            // Course filters run in this order: most rounds needed (MAX_APPC), most preferred
            // capacity, least excluded capacity, least permitted capacity, then fewest unarranged
            // students. Each keeps only the ties.
            get_course_maxpcshu(ref ok_course_list);//能用轮次安排最多的

            get_course_maxassignshu(ref ok_course_list);//优先安排可安排量最多的学科

            get_course_minnoassignshu(ref ok_course_list);//剩余安排最少的学科

            get_course_minpc_apshu(ref ok_course_list);//可安排次数最少的学科 预防最后都在同一轮

            get_course_stud_shu(ref ok_course_list);//未安排人数最少的学科

            // Several tied courses may remain after the last filter.
            return ok_course_list;
        }

        /// <summary>
        /// Adds each open room's max_shu into three course totals: max_yxapshu for courses the room
        /// prefers, max_noapshu for courses it excludes, and max_apshu for every course it does not
        /// exclude. Values are added onto the current totals, which are zero only right after
        /// init_course_list.
        /// </summary>
        public void init_course_assignshu(string unit_id, string year_id, string year_no, string test_type)
        {
            //取出可安排的且没有安排掉的
            List<lab_tbl_struct> ok_lab_list = new List<lab_tbl_struct>();
            //取出可用的且未安排出去的考场
            get_lab_can_ap_list(ref ok_lab_list, unit_id, year_id, year_no, test_type);

            //统计
            foreach (lab_tbl_struct lab_item in ok_lab_list)
            {
                //统计实验室的优先学科
                foreach (string yx_course_item in lab_item.yxcourse_list)
                {
                    // Because of the break, only the first course with a matching name receives
                    // the capacity.
                    for (int r = 0; r < course_list.Count; r++)
                    {
                        course_tbl_struct course_item = course_list[r];
                        if (yx_course_item.Equals(course_item.course_name))
                        {
                            course_item.max_yxapshu = course_item.max_yxapshu + lab_item.max_shu;
                            // course_item is a struct copy, so it must be written back for the
                            // total to take effect.
                            course_list[r] = course_item;
                            break;
                        }
                    }
                }

                //统计实验室的不安排学科

                foreach (string no_course_item in lab_item.nocourse_list)
                {
                    for (int j = 0; j < course_list.Count; j++)
                    {
                        course_tbl_struct course_item = course_list[j];
                        if (no_course_item.Equals(course_item.course_name))
                        {
                            course_item.max_noapshu = course_item.max_noapshu + lab_item.max_shu;
                            course_list[j] = course_item;
                            break;
                        }
                    }
                }

                //统计可安排学科
                for (int i = 0; i < course_list.Count; i++)
                {
                    // Example: rooms A (30 seats, excluding X) and B (40 seats, no exclusions)
                    // give course X max_apshu 40 and max_noapshu 30, and course Y max_apshu 70.
                    course_tbl_struct course_item = course_list[i];
                    bool b_course_ap = false;
                    // b_course_ap ends true when the course is excluded, so only non-excluded
                    // courses gain the room's capacity.
                    foreach (string no_course_item in lab_item.nocourse_list)
                    {
                        if (no_course_item.Equals(course_item.course_name))
                        {
                            b_course_ap = true;
                            break;
                        }
                    }

                    if (!b_course_ap)
                    {
                        //可安排
                        course_item.max_apshu = course_item.max_apshu + lab_item.max_shu;
                        course_list[i] = course_item;
                    }
                }
            }//foreach结束

        }//init_course_assignshu方法定义结束

        /// <summary>
        /// Appends, in course_list order, each course that still has unarranged students and is not
        /// on the room's excluded list. It appends to whatever ok_course_list already holds.
        /// </summary>
        public void get_course_hasstud_list(ref List<course_tbl_struct> ok_course_list, lab_tbl_struct lab_obj)
        {
            //根据还有需要安排的生源筛选
            for (int j = 0; j < course_list.Count; j++)
            {
                //根据还有需要安排的生源筛选
                course_tbl_struct course_item = course_list[j];
                if (course_item.course_tj.no_ap_shu > 0)
                {
                    bool b_hasshu = false;
                    foreach (string no_course_item in lab_obj.nocourse_list)
                    {
                        if (no_course_item.Equals(course_item.course_name))
                        {
                            b_hasshu = true;
                            break;
                        }
                    }
                    if (!b_hasshu)
                    {
                        //添加到要安排的学科序号列表
                        ok_course_list.Add(course_item);
                    }
                }//根据还有需要安排的生源筛选
            }//for
        }//get_course_hasstud_list方法定义结束

        /// <summary>
        /// Narrows the courses to those on the room's preferred list. If none of those remain, the
        /// courses with unarranged students are put back instead.
        /// </summary>
        public void get_course_yxcourselist(ref List<course_tbl_struct> ok_course_list, lab_tbl_struct lab_obj)
        {
            if (ok_course_list.Count < 1)
            {
                return;
            }

            course_tbl_struct[] full_dim = new course_tbl_struct[ok_course_list.Count];
            ok_course_list.CopyTo(full_dim);//复制出一份（可以理解为原列表的备分，也可以理解为原列表的安排项目）

            ok_course_list.Clear();//把原列表清空

            for (int j = 0; j < full_dim.Length; j++)
            {
                course_tbl_struct course_item = full_dim[j];
                if (course_item.course_tj.no_ap_shu > 0)
                {
                    //找优先学科
                    bool b_hasshu = false;//有优先学科
                    foreach (string no_course_item in lab_obj.yxcourse_list)
                    {
                        if (no_course_item.Equals(course_item.course_name))
                        {
                            b_hasshu = true;
                            break;
                        }
                    }
                    if (b_hasshu)
                    {
                        //加入到学科安排列表
                        ok_course_list.Add(course_item);
                    }
                }//if
            }//for

            // Example: a preferred list of X with remaining courses Y and Z leaves nothing after
            // the loop, so Y and Z come back.
            if (ok_course_list.Count < 1)
            {
                //恢复列表
                for (int j2 = 0; j2 < full_dim.Length; j2++)
                {
                    course_tbl_struct course_item = full_dim[j2];
                    if (course_item.course_tj.no_ap_shu > 0)
                    {
                        ok_course_list.Add(course_item);
                    }
                }//for
            }
        }//get_course_yxcourselist方法定义结束

        /// <summary>
        /// Keeps the courses with the largest max_yxapshu. The running maximum starts at 0, so when
        /// no course is preferred by any open room, all courses tie and survive.
        /// </summary>
        public void get_course_maxassignshu(ref List<course_tbl_struct> ok_course_list)
        {
            if (ok_course_list.Count < 1)
            {
                return;
            }

            course_tbl_struct[] full_list = new course_tbl_struct[ok_course_list.Count];

            ok_course_list.CopyTo(full_list);//复制出一份

            ok_course_list.Clear();//清空，等待重新加入

            int max_yxapshu = 0;
            for (int i1 = 0; i1 < full_list.Length; i1++)
            {
                course_tbl_struct item1 = full_list[i1];
                if (max_yxapshu < item1.max_yxapshu)
                {
                    //记最大
                    max_yxapshu = item1.max_yxapshu;
                }
            }

            for (int i2 = 0; i2 < full_list.Length; i2++)
            {
                course_tbl_struct item2 = full_list[i2];
                if (max_yxapshu == item2.max_yxapshu)
                {
                    ok_course_list.Add(item2);
                }
            }

        }//get_course_maxassignshu学科定义结束

        /// <summary>
        /// Keeps the courses with the smallest max_noapshu. A running value below 1 is always
        /// replaced by the current item. Example with values 30, 10, 10: the minimum is 10 and the
        /// last two courses remain.
        /// </summary>
        public void get_course_minnoassignshu(ref List<course_tbl_struct> ok_course_list)
        {
            if (ok_course_list.Count < 1)
            {
                return;
            }

            course_tbl_struct[] full_list = new course_tbl_struct[ok_course_list.Count];

            ok_course_list.CopyTo(full_list);//复制出一份

            ok_course_list.Clear();//清空，等待重新加入

            int max_yxapshu = 0;
            for (int i1 = 0; i1 < full_list.Length; i1++)
            {
                course_tbl_struct item1 = full_list[i1];
                if (max_yxapshu > item1.max_noapshu || max_yxapshu < 1)
                {
                    //记最小
                    max_yxapshu = item1.max_noapshu;
                }
            }

            for (int i2 = 0; i2 < full_list.Length; i2++)
            {
                course_tbl_struct item2 = full_list[i2];
                if (max_yxapshu == item2.max_noapshu)
                {
                    ok_course_list.Add(item2);
                }
            }
        }//get_course_minnoassignshu学科定义结束

        /// <summary>
        /// Keeps the courses with the largest MAX_APPC, the number of rounds of permitted capacity
        /// their unarranged students need.
        /// </summary>
        public void get_course_maxpcshu(ref List<course_tbl_struct> ok_course_list)
        {
            if (ok_course_list.Count < 1)
            {
                return;
            }

            course_tbl_struct[] full_list = new course_tbl_struct[ok_course_list.Count];

            ok_course_list.CopyTo(full_list);//复制出一份

            ok_course_list.Clear();//清空，等待重新加入

            int max_yxapshu = 0;
            for (int i1 = 0; i1 < full_list.Length; i1++)
            {
                course_tbl_struct item1 = full_list[i1];
                if (max_yxapshu < item1.MAX_APPC)
                {
                    //记最大
                    max_yxapshu = item1.MAX_APPC;
                }
            }

            for (int i2 = 0; i2 < full_list.Length; i2++)
            {
                course_tbl_struct item2 = full_list[i2];
                if (max_yxapshu == item2.MAX_APPC)
                {
                    ok_course_list.Add(item2);
                }
            }
        }//get_course_maxpcshu学科定义结束

        /// <summary>
        /// Keeps the courses with the smallest max_apshu, the total capacity of open rooms that
        /// allow them. For example, 70, 40, 40 keep the two courses at 40.
        /// </summary>
        public void get_course_minpc_apshu(ref List<course_tbl_struct> ok_course_list)
        {
            if (ok_course_list.Count < 1)
            {
                return;
            }

            course_tbl_struct[] full_list = new course_tbl_struct[ok_course_list.Count];

            ok_course_list.CopyTo(full_list);//复制出一份

            ok_course_list.Clear();//清空，等待重新加入

            int max_yxapshu = 0;
            for (int i1 = 0; i1 < full_list.Length; i1++)
            {
                course_tbl_struct item1 = full_list[i1];
                if (max_yxapshu > item1.max_apshu || max_yxapshu < 1)
                {
                    //记最小
                    max_yxapshu = item1.max_apshu;
                }
            }

            for (int i2 = 0; i2 < full_list.Length; i2++)
            {
                course_tbl_struct item2 = full_list[i2];
                if (max_yxapshu == item2.max_apshu)
                {
                    ok_course_list.Add(item2);
                }
            }
        }//get_course_minpc_apshu学科定义结束

        /// <summary>
        /// Keeps the courses with the fewest unarranged students. After get_course_hasstud_list all
        /// these counts are positive, so the below-1 reset only affects the first item. Example:
        /// 12, 5, 5 keep the last two courses.
        /// </summary>
        public void get_course_stud_shu(ref List<course_tbl_struct> ok_course_list)
        {
            if (ok_course_list.Count < 1)
            {
                return;
            }

            course_tbl_struct[] full_list = new course_tbl_struct[ok_course_list.Count];

            ok_course_list.CopyTo(full_list);//复制出一份

            ok_course_list.Clear();//清空，等待重新加入

            int max_yxapshu = 0;
            for (int i1 = 0; i1 < full_list.Length; i1++)
            {
                course_tbl_struct item1 = full_list[i1];
                if (max_yxapshu > item1.course_tj.no_ap_shu || max_yxapshu < 1)
                {
                    //记最小
                    max_yxapshu = item1.course_tj.no_ap_shu;
                }
            }

            for (int i2 = 0; i2 < full_list.Length; i2++)
            {
                course_tbl_struct item2 = full_list[i2];
                if (max_yxapshu == item2.course_tj.no_ap_shu)
                {
                    ok_course_list.Add(item2);
                }
            }
        }//get_course_stud_shu学科定义结束
    }//定义类结束




    /// <summary>
    /// 考场
    /// </summary>
    public struct lab_tbl_struct
    {
        /// <summary>
        /// In single-course mode this holds the joined display names of every room in the group.
        /// </summary>
        public string lab_name;
        public bool b_assigned; //是否已安排标志
        public int max_shu;//考场安排的最大数(对应labmsg_tbl的max_shu字段)

        //考场安排状态
        public int linkno;//考场组合号，根据该属性来组合考场
        /// <summary>
        /// In a merged group only the first row's value is kept. get_lab_orderby_linkshu prefers
        /// the largest value.
        /// </summary>
        public int linkshu;
        public List<string> yxcourse_list;//考场优先安排的学科
        public List<string> nocourse_list;//考场不可安排的学科

        /// <summary>
        /// Set by get_stud_shu on the copy that get_lab_can_ap_list returns, and compared with
        /// max_shu in B_FULL.
        /// </summary>
        public int can_assign_shu;//可安排人数（由数据库获得）

        /// <summary>
        /// Count of preferred courses. It is 0 when the list is null, because the exception is
        /// caught.
        /// </summary>
        public int YX_SHU
        {
            get
            {
                try
                {
                    return yxcourse_list.Count;
                }
                catch
                {
                    return 0;
                }
            }
        }
        /// <summary>
        /// Count of excluded courses. It is 0 when the list is null, because the exception is
        /// caught.
        /// </summary>
        public int NO_SHU
        {
            get
            {
                try
                {
                    return nocourse_list.Count;
                }
                catch
                {
                    return 0;
                }
            }
        }

        /// <summary>
        /// 方法：判断指定考场还能安排的学科
        /// </summary>
        /// <param name="course_list"></param>
        /// <returns></returns>
        public bool get_b_can_ap(List<course_tbl_struct> course_list)
        {
            // True when the room has capacity and at least one course in mainFrm.course_tbl
            // outside the room's excluded list still has unarranged students in the given
            // course_list. Any exception, such as a null excluded list, gives false.
            try
            {
                if (max_shu < 1)
                {
                    return false;
                }//该考场没有安排人数，算未安排

                //根据可用学科，安排有没有学生列表中有学生的学科
                List<string> couid_list = new List<string>();

                // Permitted course names come from the global course table, not from the
                // course_list argument.
                foreach (course_cls courseitem in mainFrm.course_tbl.course_list)
                {
                    bool b = false;
                    foreach (string no_course_item in nocourse_list)
                    {
                        if (courseitem.course_name.Equals(no_course_item))
                        {
                            b = true;
                            break;
                        }
                    }
                    if (!b)
                    {
                        couid_list.Add(courseitem.course_name);
                    }
                }

                if (couid_list.Count < 1)
                {
                    return false;
                }//没有可安排学科

                if (course_list.Count < 1)
                {
                    return false;
                }//学科列表里没有学科

                // Example: course table X, Y, Z with Y excluded. If course_list shows X with 0
                // unarranged and Z with 4, the check succeeds on Z.
                bool b_hasapshu = false;
                foreach (string coursename in couid_list)
                {
                    foreach (course_tbl_struct course_tbl_item in course_list)
                    {
                        course_tbl_struct course_obj = course_tbl_item;
                        if (course_obj.course_tj.no_ap_shu > 0 && coursename.Equals(course_obj.course_name))
                        {
                            b_hasapshu = true;
                            break;
                        }
                    }

                    if (b_hasapshu)
                    {
                        break;
                    }
                }
                // The result is also false when course_list is empty or every permitted course is
                // fully arranged.
                return b_hasapshu;
            }//try
            catch
            {
                return false;
            }
            
        }//方法定义结束

        /// <summary>
        /// 返回不可安排学科的串，用于sql查询
        /// </summary>
        /// <returns></returns>
        public string get_noassign_where()
        {
            // Returns an extra WHERE fragment that leaves out the room's excluded courses, or an
            // empty string when it has none. A null list throws here, and get_stud_shu catches
            // that.
            if (nocourse_list.Count < 1)
            {
                return "";
            }

            string str = "";
            for (int i = 0; i < nocourse_list.Count; i++)
            {
                if (i == 0)
                {
                    str = " course='" + escape_sql(nocourse_list[i]) + "'";
                }
                else
                {
                    str = str + " or course='" + escape_sql(nocourse_list[i]) + "'";
                }
            }

            // Example: excluded courses X and Y give and (not ( course='X' or course='Y')).
            str = "and (not (" + str + "))";

            return str;
        }

        /// <summary>
        /// 转义sql字符串中的单引号
        /// </summary>
        private static string escape_sql(string value)
        {
            // Doubles each single quote so a value like O'K becomes O''K inside the quoted
            // literal. A null value becomes an empty literal.
            if (value == null)
            {
                return "";
            }
            return value.Replace("'", "''");
        }

        /// <summary>
        /// 获得剩余安排人数
        /// </summary>
        public void get_stud_shu(string unit_id, string year_id, string year_no, string test_type)
        {
            try
            {
                // Counts unarranged students whose course the room does not exclude. Any failure,
                // including a null excluded list, sets can_assign_shu to 0.
                string noassign_where = get_noassign_where();
                Student_Mess_Tbl std_tbl = new Student_Mess_Tbl();
                // The count is stored only on the struct value this method runs on.
                can_assign_shu = std_tbl.get_Student_Mess_Tbl_noassign_count(unit_id, year_id, year_no, test_type, noassign_where);
            }
            catch
            {
                can_assign_shu = 0;
            }
        }

        //已满员标志
        public bool B_FULL
        {
            get
            {
                try
                {
                    // Example: 35 available students for a 30-seat room gives true, and 20 gives
                    // false.
                    if (can_assign_shu >= max_shu)
                    {
                        //可安排人数能坐满考场
                        return true;
                    }
                    else
                    {
                        //坐不满考场
                        return false;
                    }
                }
                catch
                {
                    return false;
                }
            }
        }
    }//定义结束





    /// <summary>
    /// 学科
    /// </summary>
    public struct course_tbl_struct
    {
        public string course_name;
        public course_tj_struct course_tj;
        public int max_apshu;//最大可安排人数,判断是否还可以安排学科
        /// <summary>
        /// Sum of max_shu over open rooms that list this course as preferred, filled by
        /// init_course_assignshu.
        /// </summary>
        public int max_yxapshu;
        /// <summary>
        /// Sum of max_shu over open rooms that exclude this course, filled by
        /// init_course_assignshu.
        /// </summary>
        public int max_noapshu;
        public int last_rs;
        /// <summary>
        /// Rounds needed: unarranged students divided by max_apshu, rounded up. For example, 65
        /// students over 30 seats gives 2 remainder 5, so 3. A max_apshu of 0 throws
        /// DivideByZeroException, which yields -1.
        /// </summary>
        public int MAX_APPC
        {
            get
            {
                try
                {
                    int pc = course_tj.no_ap_shu / max_apshu;
                    int rs = course_tj.no_ap_shu % max_apshu;
                    if (rs > 0)
                    {
                        pc++;
                    }
                    return pc;
                }
                catch
                {
                    return -1;
                }
            }
        }
    }
    //定义结束

    public struct course_tj_struct
    {
        public string course_name;//科目名称
        public int stud_shu;//科目下的学生总数量
        public int had_ap_shu;//科目下已安排的总人数
        public int no_ap_shu;//科目下未安排的总人数
        public int stop_shu;//科目下暂不安排的总人数

        /// <summary>
        /// Copies one statistics row into the fields. A null row leaves them unchanged, and a
        /// failing column read stops the copy silently while keeping the fields already set.
        /// </summary>
        public void init(DataRow course_tj_row)
        {
            if (course_tj_row == null)
            {
                return;
            }//字段选出来为空
            try
            {
                course_name = Convert_Cls.get_fieldvalue_str(course_tj_row["course"]);
                stud_shu = Convert_Cls.get_fieldvalue_int_0(course_tj_row["all_shu"]);
                had_ap_shu = Convert_Cls.get_fieldvalue_int_0(course_tj_row["assign_shu"]);
                no_ap_shu = Convert_Cls.get_fieldvalue_int_0(course_tj_row["noassign_shu"]);
                stop_shu = Convert_Cls.get_fieldvalue_int_0(course_tj_row["stop_shu"]);
            }
            catch
            {
            }

        }//init方法定义结束
    }//定义结束
}
