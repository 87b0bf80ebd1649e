/*
 * Two structs of six integer tallies each, with course_tj_struct also carrying a course_name.
 * init() sets every count back to zero so a reused instance starts clean; the course version also
 * resets the name.
 */
namespace 新版校级报名管理系统.StudManage
{
    public struct xm_tj_struct
    {
        public int stud_shu;
        public int normal_shu;
        public int had_shu;
        public int style_shu;
        public int other_shu;
        public int assign_shu;
        public void init()
        {
            this.stud_shu = 0;
            this.normal_shu = 0;
            this.had_shu = 0;
            this.style_shu = 0;
            this.other_shu = 0;
            this.assign_shu = 0;
        }
    }
    public struct course_tj_struct
    {
        public string course_name;
        public int stud_shu;
        public int normal_shu;
        public int had_shu;
        public int assign_shu;
        public int style_shu;
        public int other_shu;
        public void init()
        {
            // The name is set to an empty string rather than null, so callers can concatenate or
            // compare it without a null check.
            this.course_name = "";
            this.stud_shu = 0;
            this.normal_shu = 0;
            this.had_shu = 0;
            this.style_shu = 0;
            this.other_shu = 0;
            this.assign_shu = 0;
        }
    }
}
