-- DB\SchoolDB.mdb 的表结构（SQLite）。程序里的 .mdb 这里就是 SQLite 文件，生成时用 sqlite3 执行本文件。
-- 列的类型按 Jet 的字段类型取，Mono.Data.Sqlite 读出的 .NET 类型与 Jet 相近：
--   自动编号 -> INTEGER PRIMARY KEY AUTOINCREMENT；文本(n) -> TEXT(n) COLLATE NOCASE（Jet 比较文本不分大小写）；
--   备注 -> TEXT；长整型 -> INTEGER（读出为 Int64）；是/否 -> BOOLEAN NOT NULL DEFAULT 0（读出为 bool，存 1/0）；
--   日期/时间 -> DATETIME（存 yyyy-MM-dd HH:mm:ss，读出为 DateTime）；单精度 -> REAL（读出为 Single）。
-- 字段长度取程序绑定参数时用的最大长度。

-- 考生报名信息：每人每科一行
CREATE TABLE Student_Mess (
    id           INTEGER PRIMARY KEY AUTOINCREMENT,
    unit_id      TEXT(6)   COLLATE NOCASE,
    year_id      TEXT(2)   COLLATE NOCASE,
    year_no      TEXT(1)   COLLATE NOCASE,
    test_type    TEXT(30)  COLLATE NOCASE,
    acad_name    TEXT(50)  COLLATE NOCASE,
    depa_name    TEXT(50)  COLLATE NOCASE,
    spec_name    TEXT(128) COLLATE NOCASE,
    grade_name   TEXT(30)  COLLATE NOCASE,
    class_name   TEXT(30)  COLLATE NOCASE,
    stud_id      TEXT(30)  COLLATE NOCASE,
    stud_name    TEXT(20)  COLLATE NOCASE,
    stud_sex     TEXT(2)   COLLATE NOCASE,
    cert_type    TEXT(10)  COLLATE NOCASE,
    cert_id      TEXT(30)  COLLATE NOCASE,
    course       TEXT(50)  COLLATE NOCASE,
    course_id    INTEGER   DEFAULT 0,
    photo_sn     TEXT(30)  COLLATE NOCASE,
    photo_file   TEXT(50)  COLLATE NOCASE,
    toll_flag    BOOLEAN   NOT NULL DEFAULT 0,
    assign_flag  BOOLEAN   NOT NULL DEFAULT 0,
    ks_pc        INTEGER   DEFAULT 0,
    test_date    DATETIME,
    test_time    DATETIME,
    lab_name     TEXT(128) COLLATE NOCASE,
    test_id      TEXT(50)  COLLATE NOCASE,
    seat_no      INTEGER   DEFAULT 0,
    test_no      TEXT(4)   COLLATE NOCASE,
    linkno       INTEGER   DEFAULT 0
);
CREATE INDEX ix_Student_Mess_exam ON Student_Mess(unit_id, year_id, year_no, test_type);

-- 考试场次：没有 id 列（与 Student_Mess 联接后按不带表名的 id 排序）
CREATE TABLE Test_Mess (
    unit_id    TEXT(6)  COLLATE NOCASE,
    Year_ID    TEXT(2)  COLLATE NOCASE,
    Year_No    TEXT(1)  COLLATE NOCASE,
    Test_Type  TEXT(30) COLLATE NOCASE,
    Test_No    TEXT(3)  COLLATE NOCASE,
    Test_Date  DATETIME,
    Test_Time  DATETIME
);
CREATE INDEX ix_Test_Mess_exam ON Test_Mess(unit_id, Year_ID, Year_No, Test_Type, Test_No);

-- 场次的考场及监考老师（由 Test_Lab_Tbl 读写）
CREATE TABLE Test_Lab (
    unit_id     TEXT(6)   COLLATE NOCASE,
    Year_ID     TEXT(2)   COLLATE NOCASE,
    Year_No     TEXT(1)   COLLATE NOCASE,
    Test_Type   TEXT(30)  COLLATE NOCASE,
    Test_No     TEXT(3)   COLLATE NOCASE,
    Lab_Name    TEXT(128) COLLATE NOCASE,
    Invi_Lists  TEXT(255) COLLATE NOCASE
);
CREATE INDEX ix_Test_Lab_exam ON Test_Lab(unit_id, Year_ID, Year_No, Test_Type, Test_No, Lab_Name);

-- 考场（实验室）
CREATE TABLE LabMsg (
    id         INTEGER PRIMARY KEY AUTOINCREMENT,
    unit_id    TEXT(6)  COLLATE NOCASE,
    year_id    TEXT(2)  COLLATE NOCASE,
    year_no    TEXT(1)  COLLATE NOCASE,
    test_type  TEXT(30) COLLATE NOCASE,
    Lab_Name   TEXT(50) COLLATE NOCASE,
    max_shu    INTEGER  DEFAULT 0,
    b_canap    INTEGER  DEFAULT 0,
    yxlist     TEXT,
    nolist     TEXT,
    linkno     INTEGER  DEFAULT 0
);

-- 学校（校区）：lab_Contact、lab_Phone 是 add_labcontact 加的两列，这里已经有了
CREATE TABLE Unit_Mess (
    id           INTEGER PRIMARY KEY AUTOINCREMENT,
    prov_id      INTEGER   DEFAULT 1,
    unit_id      TEXT(6)   COLLATE NOCASE,
    unit_name    TEXT(50)  COLLATE NOCASE,
    Campus_Name  TEXT(50)  COLLATE NOCASE,
    contact      TEXT(128) COLLATE NOCASE,
    phone        TEXT(128) COLLATE NOCASE,
    email        TEXT(255) COLLATE NOCASE,
    b_default    INTEGER   DEFAULT 0,
    lab_Contact  TEXT(128) COLLATE NOCASE,
    lab_Phone    TEXT(128) COLLATE NOCASE
);

-- 考试批次：Unit_ID 为空的是批次总表，有 Unit_ID 的是各校区的状态（Unit_ID 是 add_test_time_Column 加的列）
CREATE TABLE Test_Time (
    ID         INTEGER PRIMARY KEY AUTOINCREMENT,
    Year_ID    TEXT(2)  COLLATE NOCASE,
    Year_No    TEXT(1)  COLLATE NOCASE,
    Test_Type  TEXT(30) COLLATE NOCASE,
    defa_test  INTEGER  DEFAULT 0,
    mk_data    INTEGER  DEFAULT 0,
    mk_photo   INTEGER  DEFAULT 0,
    Unit_ID    TEXT(6)  COLLATE NOCASE
);

-- 计数器（只有一行）
CREATE TABLE ID_Mess (
    Max_Sign_ID    INTEGER DEFAULT 0,
    Max_Photo      INTEGER DEFAULT 0,
    Stud_pagesize  INTEGER DEFAULT 0
);

-- 考生相片
CREATE TABLE Stud_Photo (
    unit_id     TEXT(6)  COLLATE NOCASE,
    Year_ID     TEXT(2)  COLLATE NOCASE,
    Year_No     TEXT(1)  COLLATE NOCASE,
    test_type   TEXT(30) COLLATE NOCASE,
    cert_id     TEXT(30) COLLATE NOCASE,
    Photo_File  TEXT(50) COLLATE NOCASE
);

-- 显示字段设置：一行 0/1，列的次序就是显示次序
CREATE TABLE stud_field (
    id           INTEGER PRIMARY KEY AUTOINCREMENT,
    acad_name    INTEGER DEFAULT 0,
    depa_name    INTEGER DEFAULT 0,
    spec_name    INTEGER DEFAULT 0,
    grade_name   INTEGER DEFAULT 0,
    class_name   INTEGER DEFAULT 0,
    stud_id      INTEGER DEFAULT 0,
    stud_name    INTEGER DEFAULT 0,
    stud_sex     INTEGER DEFAULT 0,
    cert_id      INTEGER DEFAULT 0,
    test_id      INTEGER DEFAULT 0,
    test_date    INTEGER DEFAULT 0,
    test_time    INTEGER DEFAULT 0,
    lab_name     INTEGER DEFAULT 0,
    course       INTEGER DEFAULT 0,
    photo_file   INTEGER DEFAULT 0,
    ks_pc        INTEGER DEFAULT 0,
    seat_no      INTEGER DEFAULT 0,
    test_no      INTEGER DEFAULT 0
);

-- 排序字段设置
CREATE TABLE stud_fieldidx (
    field_idx   INTEGER DEFAULT 0,
    field_name  TEXT(50) COLLATE NOCASE
);

-- 成绩表模板：select * into <年度><序号>tgx from model 复制出各批次的成绩表（如 131tgx），id 仍是自动编号
CREATE TABLE model (
    id               INTEGER PRIMARY KEY AUTOINCREMENT,
    KS_year          TEXT(2)  COLLATE NOCASE,
    KS_xh            TEXT(1)  COLLATE NOCASE,
    Unit_ID          TEXT(10) COLLATE NOCASE,
    KS_type          TEXT(20) COLLATE NOCASE,
    stud_id          TEXT(30) COLLATE NOCASE,
    stud_name        TEXT(12) COLLATE NOCASE,
    stud_name_new    TEXT(12) COLLATE NOCASE,
    total            REAL     DEFAULT 0,
    test_id          TEXT(30) COLLATE NOCASE,
    course           TEXT(20) COLLATE NOCASE,
    cert_type        TEXT(10) COLLATE NOCASE,
    cert_type_new    TEXT(10) COLLATE NOCASE,
    cert_id          TEXT(30) COLLATE NOCASE,
    cert_id_new      TEXT(30) COLLATE NOCASE,
    KS_XY            TEXT(20) COLLATE NOCASE,
    KS_ZY            TEXT(20) COLLATE NOCASE,
    KS_ZY_new        TEXT(20) COLLATE NOCASE,
    KS_NJ            TEXT(10) COLLATE NOCASE,
    KS_class         TEXT(10) COLLATE NOCASE,
    IF_cert          BOOLEAN  NOT NULL DEFAULT 0,
    photofile        TEXT(30) COLLATE NOCASE,
    photofile_new    TEXT(30) COLLATE NOCASE,
    photofile_name   TEXT(50) COLLATE NOCASE,
    CERT_NO          TEXT(40) COLLATE NOCASE,
    Apply_cert_time  DATETIME,
    IF_fz            BOOLEAN  NOT NULL DEFAULT 0
);

-- 办证上报记录：每个上报日期一行（由 BZ_record 读写），fz_time 为 2001-1-1 表示尚未发证
CREATE TABLE BZ_record (
    apply_time    DATETIME,
    fz_time       DATETIME,
    KS_PC         TEXT(255) COLLATE NOCASE,
    apply_amount  INTEGER   DEFAULT 0
);
