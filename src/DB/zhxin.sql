-- DB\zhxin.mdb 的表结构（SQLite）：上报考试管理中心的空数据库模板，mkdata_frm 复制到 UpZXData\ 后由 Updata_Tbl 填写。
-- 表名与 SchoolDB 相同但列不同；类型的取法见 SchoolDB.sql。
-- mkdata_frm.hasNullField_Table 要求每一列都不为空，只有名字正好是 Invi_Lists、Client_IP、Photo_File 的列除外，
-- 所以这里只有程序会填的列，这三个名字的大小写也不能改。

CREATE TABLE Unit_Mess (
    Prov_ID        TEXT(1)   COLLATE NOCASE,
    Unit_Name      TEXT(255) COLLATE NOCASE,
    Unit_ID        TEXT(6)   COLLATE NOCASE,
    Sub_Unit_Name  TEXT(255) COLLATE NOCASE,
    Sub_Unit_ID    TEXT(4)   COLLATE NOCASE,
    Contact        TEXT(128) COLLATE NOCASE,
    Phone          TEXT(128) COLLATE NOCASE,
    Email          TEXT(255) COLLATE NOCASE,
    lab_Contact    TEXT(128) COLLATE NOCASE,
    lab_Phone      TEXT(128) COLLATE NOCASE
);

CREATE TABLE Test_Mess (
    Year_ID      TEXT(2)  COLLATE NOCASE,
    Year_No      TEXT(1)  COLLATE NOCASE,
    Sub_Unit_ID  TEXT(4)  COLLATE NOCASE,
    Test_Type    TEXT(50) COLLATE NOCASE,
    Test_No      TEXT(3)  COLLATE NOCASE,
    Test_Date    DATETIME,
    Test_Time    DATETIME,
    UpLoad_Flag  BOOLEAN  NOT NULL DEFAULT 0,
    Assign_Flag  BOOLEAN  NOT NULL DEFAULT 0,
    Students     INTEGER  DEFAULT 0,
    Test_Form    INTEGER  DEFAULT 0
);

CREATE TABLE Test_Lab (
    Year_ID      TEXT(2)  COLLATE NOCASE,
    Year_No      TEXT(1)  COLLATE NOCASE,
    Sub_Unit_ID  TEXT(4)  COLLATE NOCASE,
    Test_No      TEXT(3)  COLLATE NOCASE,
    Lab_Name     TEXT(50) COLLATE NOCASE,
    Course       TEXT(30) COLLATE NOCASE,
    Course_ID    INTEGER  DEFAULT 0,
    Invi_Lists   TEXT(50) COLLATE NOCASE,
    Students     INTEGER  DEFAULT 0
);

CREATE TABLE Student_Mess (
    Year_ID      TEXT(2)   COLLATE NOCASE,
    Year_No      TEXT(1)   COLLATE NOCASE,
    Sub_Unit_ID  TEXT(4)   COLLATE NOCASE,
    Acad_Name    TEXT(50)  COLLATE NOCASE,
    Depa_Name    TEXT(50)  COLLATE NOCASE,
    Spec_Name    TEXT(128) COLLATE NOCASE,
    Grade_Name   TEXT(4)   COLLATE NOCASE,
    Class_Name   TEXT(50)  COLLATE NOCASE,
    Stud_ID      TEXT(20)  COLLATE NOCASE,
    Cert_Type    TEXT(10)  COLLATE NOCASE,
    Cert_ID      TEXT(32)  COLLATE NOCASE,
    Test_ID      TEXT(24)  COLLATE NOCASE,
    Stud_Name    TEXT(20)  COLLATE NOCASE,
    Stud_Sex     TEXT(2)   COLLATE NOCASE,
    Test_No      TEXT(3)   COLLATE NOCASE,
    Test_Date    DATETIME,
    Test_Time    DATETIME,
    Lab_Name     TEXT(50)  COLLATE NOCASE,
    Seat_No      INTEGER   DEFAULT 0,
    Course_ID    INTEGER   DEFAULT 0,
    Course       TEXT(30)  COLLATE NOCASE,
    Client_IP    TEXT(64)  COLLATE NOCASE,
    Photo_File   TEXT(50)  COLLATE NOCASE
);
