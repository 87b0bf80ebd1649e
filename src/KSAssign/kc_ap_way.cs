/*
 * Dialog that records which of three exam-room arrangement methods the user picked in the public
 * field fs, which the caller reads after the form closes: OK stores 1, 2 or 3 from the checked
 * radio button, and Cancel stores 0.
 */
using System;
using System.Windows.Forms;
using 新版校级报名管理系统.Interface;

namespace 新版校级报名管理系统.KSAssign
{
    public partial class kc_ap_way : normal_frm
    {
        /// <summary>
        /// 安排方式：1随机安排，2按班级安排，3手工安排，0取消
        /// </summary>
        public int fs = 0;

        public kc_ap_way()
        {
            InitializeComponent();
        }

        private void kc_ap_way_Load(object sender, EventArgs e)
        {
            init_icon();
        }

        private void okbtn_Click(object sender, EventArgs e)
        {
            // random_rbtn starts checked, so one branch normally matches; if none were checked, fs
            // would keep its previous value.
            if (random_rbtn.Checked)
            {
                fs = 1;
            }
            else if (class_rbtn.Checked)
            {
                fs = 2;
            }
            else if (hand_rbtn.Checked)
            {
                fs = 3;
            }
            this.Close();
        }

        private void cancelbtn_Click(object sender, EventArgs e)
        {
            fs = 0;
            this.Close();
        }
    }
}
