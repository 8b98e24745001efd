-- The timesheet tables that the sample Timesheets/timesheet.xml updates, in their plainest form,
-- in EasyPay's database, with the rows it changes. Columns follow TimeSheetProcess's queries.
USE easypay;

CREATE TABLE IF NOT EXISTS tbl_ts_client (
  client_pid INT AUTO_INCREMENT PRIMARY KEY,
  clientcode VARCHAR(50) NOT NULL UNIQUE,
  clientname VARCHAR(200),
  address1 VARCHAR(200),
  address2 VARCHAR(200),
  city VARCHAR(100),
  state VARCHAR(100),
  pincode VARCHAR(20),
  contact1 VARCHAR(50),
  contact2 VARCHAR(50),
  emailid VARCHAR(100)
);

CREATE TABLE IF NOT EXISTS tbl_ts_projectactivity1 (
  projectactivity1_pid INT AUTO_INCREMENT PRIMARY KEY,
  project_fid INT,
  activitycode VARCHAR(50) NOT NULL UNIQUE,
  activityname VARCHAR(200),
  activitydescription VARCHAR(500),
  regularhours INT,
  overtimehours INT,
  isleave INT,
  istimeoff INT,
  activity1_startdate DATE,
  activity1_enddate DATE
);

INSERT IGNORE INTO tbl_ts_client (clientcode, clientname, city) VALUES ('C001', 'Sharma and Co', 'Mumbai');
INSERT IGNORE INTO tbl_ts_projectactivity1 (activitycode, activityname, regularhours) VALUES ('ACT01', 'Payroll', 0);
