-- EasyPay on MariaDB: the tables that the sign-in reads, in their plainest form. Names and
-- columns follow the domain entities of 009_EasyPayDomain (TblCompany, TblUserrole, TblEmployee,
-- TblUser, TblPages: field m_x is column x).
CREATE DATABASE IF NOT EXISTS easypay CHARACTER SET utf8mb4;
-- The account of Web.config's connection settings.
CREATE USER IF NOT EXISTS 'easypay'@'localhost' IDENTIFIED BY 'easypay';
CREATE USER IF NOT EXISTS 'easypay'@'127.0.0.1' IDENTIFIED BY 'easypay';
GRANT ALL PRIVILEGES ON easypay.* TO 'easypay'@'localhost', 'easypay'@'127.0.0.1';
USE easypay;

CREATE TABLE IF NOT EXISTS tbl_company (
  company_pid INT AUTO_INCREMENT PRIMARY KEY,
  companycode VARCHAR(50) NOT NULL UNIQUE,
  companyname VARCHAR(200) NOT NULL,
  companytitle VARCHAR(200),
  companycreationdate DATETIME
);

CREATE TABLE IF NOT EXISTS tbluserrole (
  userrole_pid INT AUTO_INCREMENT PRIMARY KEY,
  company_fid INT NOT NULL,
  userrolename VARCHAR(100) NOT NULL,
  userrolecode VARCHAR(50),
  issystemdefined TINYINT(1) NOT NULL DEFAULT 0,
  deactivationdate DATETIME,
  comments VARCHAR(500),
  modulemaster_fid VARCHAR(50),
  isdeactivated TINYINT(1) NOT NULL DEFAULT 0
);

CREATE TABLE IF NOT EXISTS tbl_employee (
  employee_pid INT AUTO_INCREMENT PRIMARY KEY,
  company_fid INT NOT NULL,
  employeecode VARCHAR(50) NOT NULL,
  title VARCHAR(20),
  fname VARCHAR(100),
  mname VARCHAR(100),
  lname VARCHAR(100),
  gender VARCHAR(10),
  dateofbirth DATE,
  dateofjoining DATE,
  dateofexit DATE,
  pan VARCHAR(20),
  UNIQUE (company_fid, employeecode)
);

CREATE TABLE IF NOT EXISTS tbl_user (
  user_pid INT AUTO_INCREMENT PRIMARY KEY,
  company_fid INT NOT NULL,
  loginusername VARCHAR(100) NOT NULL,
  loginpassword VARCHAR(200) NOT NULL,
  employee_fid INT NOT NULL DEFAULT 0,
  userrole_fid INT,
  passwordchangedate DATETIME,
  isuserdisabled TINYINT(1) NOT NULL DEFAULT 0,
  applicabledate DATETIME,
  UNIQUE (company_fid, loginusername)
);

CREATE TABLE IF NOT EXISTS tbl_pages (
  page_id INT PRIMARY KEY,
  elemtype VARCHAR(20),
  title VARCHAR(200),
  isroot SMALLINT NOT NULL DEFAULT 0,
  isparent SMALLINT NOT NULL DEFAULT 0,
  parentid INT NOT NULL DEFAULT 0,
  menuindex DOUBLE NOT NULL DEFAULT 0,
  prefix VARCHAR(200),
  url VARCHAR(300),
  pagetype VARCHAR(20),
  querystring VARCHAR(300),
  suffix VARCHAR(200),
  img VARCHAR(200),
  tip VARCHAR(200),
  tgt VARCHAR(50),
  usertype VARCHAR(20),
  moduleep TINYINT(1) NOT NULL DEFAULT 0,
  moduleess TINYINT(1) NOT NULL DEFAULT 0,
  modulemss TINYINT(1) NOT NULL DEFAULT 0,
  toolbaritem TINYINT(1) NOT NULL DEFAULT 0,
  relatedmenuid INT NOT NULL DEFAULT 0,
  isnotapplicable INT NOT NULL DEFAULT 0,
  tag VARCHAR(100)
);
