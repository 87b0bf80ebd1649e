/*
 * Shows a fixed-size, always-on-top message window with no control box, centered on screen, whose
 * label text callers replace through setmsg. An enabled WinForms timer keeps refreshing and
 * activating the form, and frm_refresh does the same on demand. frm_refresh can be called from any
 * thread because it marshals itself onto the UI thread.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace 新版校级报名管理系统.Interface
{
    public class ShowMsgFrm : Form
    {
        /// <summary>
        /// Owns timer1, so disposing the form also disposes the timer.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label msgLab;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Timer timer1;

        /// <summary>
        /// Matches frm_refresh's signature so that it can be re-invoked on the UI thread.
        /// </summary>
        private delegate void Invoke_frm_refresh();
        public ShowMsgFrm()
        {
            InitializeComponent();
        }
        public void frm_refresh()
        {
            try
            {
                // On a non-UI thread the method calls itself synchronously through Invoke and does
                // the real work on the second pass; any exception, including one on a disposed
                // handle, is swallowed.
                if (this.InvokeRequired)
                {
                    Invoke_frm_refresh invoke_Frm_Refresh = new Invoke_frm_refresh(frm_refresh);
                    this.Invoke(invoke_Frm_Refresh, new object[] { });
                }
                else
                {
                    this.Refresh();
                    this.Activate();
                }
                
            }
            catch
            {
 
            }
            
        }
        /// <summary>
        /// Runs on every timer tick (the default WinForms interval is 100 ms), so the window keeps
        /// taking focus while it is open.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            this.Refresh();
            this.Activate();
        }
        /// <summary>
        /// Touches the label directly, so it must be called on the UI thread; the Refresh makes the
        /// new text paint at once, even while the caller keeps the message loop busy.
        /// </summary>
        public void setmsg(string msg)
        {
            msgLab.Text = msg;
            this.Activate();
            this.Refresh();
        }
        private void ShowMsgFrm_Load(object sender, EventArgs e)
        {

        }

        private void button1_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panel1 = new System.Windows.Forms.Panel();
            this.msgLab = new System.Windows.Forms.Label();
            this.button1 = new System.Windows.Forms.Button();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.SystemColors.Info;
            this.panel1.Controls.Add(this.msgLab);
            this.panel1.Location = new System.Drawing.Point(13, 10);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(400, 147);
            this.panel1.TabIndex = 0;
            // 
            // msgLab
            // 
            this.msgLab.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.msgLab.Location = new System.Drawing.Point(14, 16);
            this.msgLab.Name = "msgLab";
            this.msgLab.Size = new System.Drawing.Size(372, 111);
            this.msgLab.TabIndex = 0;
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(199, 182);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(67, 27);
            this.button1.TabIndex = 1;
            this.button1.Text = "关闭";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Visible = false;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // ShowMsgFrm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.MenuHighlight;
            this.ClientSize = new System.Drawing.Size(424, 168);
            this.ControlBox = false;
            this.Controls.Add(this.button1);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ShowMsgFrm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "信息提示窗口";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.ShowMsgFrm_Load);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
