/*
 * Groups rows that describe mutually exclusive lab types into bind_struct entries, one per linkno.
 * add_bind_list reads linkno, max_shu and lab_name from a row, skips rows whose linkno is below 1,
 * and either appends the lab to the group that has that linkno or starts a new group. For each
 * group, MAX_SHU sums its labs' max_shu and LAB_LIST_STR joins their names with "、".
 */
using System;
using System.Collections.Generic;
using System.Data;
namespace 新版校级报名管理系统.KSAssign
{
    /// <summary>
    /// 互斥项目结构
    /// </summary>
    public struct bind_struct
    {
        /// <summary>
        /// 互斥项目编号
        /// </summary>
        public int linkno;
        /// <summary>
        /// 每个互斥的实验类型
        /// </summary>
        public List<lab_struct> lab_list;
        /// <summary>
        /// 互斥总人数
        /// </summary>
        public int MAX_SHU
        {
            get
            {
                try
                {
                    int maxshu = 0;
                    // A default bind_struct has a null lab_list, so foreach throws and the catch
                    // returns 0; labs with 20 and 15 give 35.
                    foreach (lab_struct lab in lab_list)
                    {
                        maxshu += lab.max_shu;
                    }
                    return maxshu;
                }
                catch
                {
                    return 0;
                }
            }
        }
        public string LAB_LIST_STR
        {
            get
            {
                try
                {
                    string labs = "";
                    foreach (lab_struct lab in lab_list)
                    {
                        labs += lab.lab_name + "、";
                    }
                    // Removes the trailing separator, so "A、B、" becomes "A、B"; an empty list
                    // yields "".
                    if (labs.EndsWith("、"))
                    {
                        labs = labs.Substring(0, labs.Length - 1);
                    }
                    return labs;
                }
                catch
                {
                    return "";
                }
            }
        }
    }
    /// <summary>
    /// 互斥项目类
    /// </summary>
    public class bind_class
    {
        public List<bind_struct> bind_list = new List<bind_struct>();

        public void add_bind_list(System.Data.DataRow bind_row)
        {
            int linkno = Convert_Cls.get_fieldvalue_int_0(bind_row["linkno"]);
            int max_shu = Convert_Cls.get_fieldvalue_int_0(bind_row["max_shu"]);
            string lab_name = Convert_Cls.get_fieldvalue_str(bind_row["lab_name"]);
            // Rows whose linkno converts to 0 or a negative number are not grouped.
            if (linkno < 1) { return; }
            int binds_list_tmp_index = -1;
            for (int i = 0; i < bind_list.Count; i++)
            {
                if (bind_list[i].linkno == linkno)
                {
                    binds_list_tmp_index = i;
                    break;
                }
            }
            if (binds_list_tmp_index >= 0)
            {//如果找到对应的互斥信息
                bool b_inlist = false;
                for (int i = 0; i < bind_list[binds_list_tmp_index].lab_list.Count; i++)
                {
                    // string.Equals compares ordinally, so names that differ only in case count as
                    // different labs.
                    if (bind_list[binds_list_tmp_index].lab_list[i].lab_name.Equals(lab_name))
                    {
                        b_inlist = true;
                        break;
                    }
                }
                // A repeated lab_name in the same group is dropped, so the first row's max_shu is
                // the one kept.
                if (!b_inlist)
                {//如果这个实验类型是新加入的话，才加入
                    lab_struct lab_new = new lab_struct();
                    lab_new.lab_name = lab_name;
                    lab_new.max_shu = max_shu;
                    // bind_list[i] returns a copy of the struct, but lab_list is a reference to a
                    // shared list, so this Add still changes the stored group.
                    bind_list[binds_list_tmp_index].lab_list.Add(lab_new);
                }
            }
            else
            {//如果没有找到，则新加入一个互斥项目
                bind_struct bind_new = new bind_struct();
                bind_new.linkno = linkno;
                bind_new.lab_list = new List<lab_struct>();
                lab_struct lab_new = new lab_struct();
                lab_new.lab_name = lab_name;
                lab_new.max_shu = max_shu;
                bind_new.lab_list.Add(lab_new);
                bind_list.Add(bind_new);
            }
        }

    }
}
