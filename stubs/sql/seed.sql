-- Stand-in for the accounting system's SQL Server: the sample company's database, "demo" as its
-- company folder is named, with its one table of company parameters.
CREATE ROLE :"osuser" LOGIN;
CREATE ROLE vismauser LOGIN PASSWORD 'visma';
CREATE DATABASE demo;
\connect demo
CREATE TABLE prm (field varchar(40) PRIMARY KEY, value varchar(200) NOT NULL);
INSERT INTO prm (field, value) VALUES ('NAME', 'Demoföretaget AB');
GRANT SELECT ON prm TO :"osuser", vismauser;
