-- eSupport's own tables in the Series5 database. The program prefixes them with dev_test.
-- (the "Bravetix2" database choice); the reports read the reviews as jane_doe.eSupport_SystemReview.
CREATE SCHEMA dev_test;
CREATE SCHEMA jane_doe;

CREATE TABLE dev_test.eSupport_custinfo (
	sitekey int PRIMARY KEY,
	comments text,
	comments_rev int NOT NULL DEFAULT 0
);

CREATE TABLE dev_test.eSupport_devinfo (
	sitekey int NOT NULL,
	devicekey serial PRIMARY KEY,
	name varchar(50) NOT NULL,
	description varchar(100),
	location varchar(100),
	protocol varchar(10),
	hostname varchar(100),
	port varchar(10),
	comments text,
	comments_rev int NOT NULL DEFAULT 0,
	default_login varchar(75),
	admin boolean NOT NULL DEFAULT false,
	UNIQUE (sitekey, name)
);

CREATE TABLE dev_test.eSupport_devlogin (
	sitekey int NOT NULL,
	devicekey int NOT NULL,
	loginkey serial PRIMARY KEY,
	login varchar(75) NOT NULL,
	password varchar(75)
);

CREATE TABLE dev_test.eSupport_favorites (
	login varchar(50) NOT NULL,
	customer_name varchar(100),
	sitekey int NOT NULL,
	PRIMARY KEY (login, sitekey)
);

CREATE TABLE dev_test.eSupport_last20 (
	login varchar(50) PRIMARY KEY,
	name0 varchar(100),
	name1 varchar(100),
	name2 varchar(100),
	name3 varchar(100),
	name4 varchar(100),
	name5 varchar(100),
	name6 varchar(100),
	name7 varchar(100),
	name8 varchar(100),
	name9 varchar(100),
	name10 varchar(100),
	name11 varchar(100),
	name12 varchar(100),
	name13 varchar(100),
	name14 varchar(100),
	name15 varchar(100),
	name16 varchar(100),
	name17 varchar(100),
	name18 varchar(100),
	name19 varchar(100),
	s0 varchar(20),
	s1 varchar(20),
	s2 varchar(20),
	s3 varchar(20),
	s4 varchar(20),
	s5 varchar(20),
	s6 varchar(20),
	s7 varchar(20),
	s8 varchar(20),
	s9 varchar(20),
	s10 varchar(20),
	s11 varchar(20),
	s12 varchar(20),
	s13 varchar(20),
	s14 varchar(20),
	s15 varchar(20),
	s16 varchar(20),
	s17 varchar(20),
	s18 varchar(20),
	s19 varchar(20)
);

CREATE TABLE dev_test.eSupport_useroptions (
	login varchar(50) PRIMARY KEY,
	browser varchar(200),
	rdpdevautologin boolean NOT NULL DEFAULT true,
	httpdevautologin boolean NOT NULL DEFAULT false,
	telnetdevautologin boolean NOT NULL DEFAULT false,
	rdpscreenmode int NOT NULL DEFAULT 2,
	rdpdrives boolean NOT NULL DEFAULT false,
	rdpprinters boolean NOT NULL DEFAULT false,
	rdpserial boolean NOT NULL DEFAULT false
);

CREATE TABLE dev_test.eSupport_revision (
	cur_rev int NOT NULL,
	min_rev int NOT NULL
);
-- the program's version is 2.5: a login shows no update notice
INSERT INTO dev_test.eSupport_revision VALUES (5, 5);

CREATE TABLE dev_test.eSupport_SystemReview (
	sitekey int NOT NULL,
	dtLastReview timestamp NOT NULL,
	ReviewedBy varchar(50),
	Comments text,
	BackupSqlInfo text,
	BackupSqlCopies varchar(50),
	BackupSQLeMonReview boolean NOT NULL DEFAULT false,
	BackupCompanionReview text,
	BackupServerReview text,
	BackupServereMonReview boolean NOT NULL DEFAULT false,
	BackupOffsiteCopies text,
	BackupDC boolean NOT NULL DEFAULT false,
	dtAVExpiration timestamp NOT NULL,
	AVComments text,
	Active boolean NOT NULL DEFAULT true
);

CREATE VIEW jane_doe.eSupport_SystemReview AS SELECT * FROM dev_test.eSupport_SystemReview;
