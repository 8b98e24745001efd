-- EasyPay on MariaDB: the tables that the sign-in reads (008's DAO_Login), in their plainest form.
CREATE DATABASE IF NOT EXISTS easypay CHARACTER SET utf8mb4;
-- The account of Web.config's connection settings.
CREATE USER IF NOT EXISTS 'easypay'@'localhost' IDENTIFIED BY 'easypay';
CREATE USER IF NOT EXISTS 'easypay'@'127.0.0.1' IDENTIFIED BY 'easypay';
GRANT ALL PRIVILEGES ON easypay.* TO 'easypay'@'localhost', 'easypay'@'127.0.0.1';
USE easypay;

CREATE TABLE IF NOT EXISTS app_company (
  company_id INT AUTO_INCREMENT PRIMARY KEY,
  company_code VARCHAR(50) NOT NULL UNIQUE,
  company_name VARCHAR(200) NOT NULL
);

-- login_password holds Users.EncryptPassword of the password.
CREATE TABLE IF NOT EXISTS app_user (
  user_id INT AUTO_INCREMENT PRIMARY KEY,
  company_id INT NOT NULL,
  login_name VARCHAR(100) NOT NULL,
  login_password VARCHAR(200) NOT NULL,
  role_code VARCHAR(50),
  role_id INT,
  employee_id INT NOT NULL DEFAULT 0,
  active TINYINT(1) NOT NULL DEFAULT 1,
  UNIQUE (company_id, login_name)
);

-- The pages of the main page's menu; a page without module_name belongs to every module.
CREATE TABLE IF NOT EXISTS app_page (
  page_id INT PRIMARY KEY,
  page_name VARCHAR(200) NOT NULL,
  page_url VARCHAR(300) NOT NULL,
  module_name VARCHAR(50)
);

CREATE TABLE IF NOT EXISTS app_resource (
  res_id INT AUTO_INCREMENT PRIMARY KEY,
  company_id INT NOT NULL,
  code VARCHAR(100) NOT NULL,
  name VARCHAR(200)
);

CREATE TABLE IF NOT EXISTS app_employee (
  employee_id INT AUTO_INCREMENT PRIMARY KEY,
  company_id INT NOT NULL,
  employee_code VARCHAR(50) NOT NULL,
  first_name VARCHAR(100),
  last_name VARCHAR(100)
);
-- The employee's profile, as the mobile application reads it (added to a table loaded before).
ALTER TABLE app_employee
  ADD COLUMN IF NOT EXISTS title VARCHAR(20),
  ADD COLUMN IF NOT EXISTS gender CHAR(1),
  ADD COLUMN IF NOT EXISTS middle_name VARCHAR(100),
  ADD COLUMN IF NOT EXISTS date_of_birth DATE,
  ADD COLUMN IF NOT EXISTS date_of_joining DATE,
  ADD COLUMN IF NOT EXISTS pan VARCHAR(10),
  ADD COLUMN IF NOT EXISTS email VARCHAR(200),
  ADD COLUMN IF NOT EXISTS mobile VARCHAR(20),
  ADD COLUMN IF NOT EXISTS branch_id INT,
  ADD COLUMN IF NOT EXISTS branch_name VARCHAR(100),
  ADD COLUMN IF NOT EXISTS department_name VARCHAR(100),
  ADD COLUMN IF NOT EXISTS grade_id INT,
  ADD COLUMN IF NOT EXISTS grade_name VARCHAR(100),
  ADD COLUMN IF NOT EXISTS designation_name VARCHAR(100),
  ADD COLUMN IF NOT EXISTS unit_name VARCHAR(100),
  ADD COLUMN IF NOT EXISTS employee_category_name VARCHAR(100),
  ADD COLUMN IF NOT EXISTS project_name VARCHAR(100),
  ADD COLUMN IF NOT EXISTS division_name VARCHAR(100);

-- The databases offered at sign-in in multi-database mode (comma-separated), by key.
CREATE TABLE IF NOT EXISTS app_database_key (
  key_code VARCHAR(100) PRIMARY KEY,
  database_list VARCHAR(1000) NOT NULL
);
