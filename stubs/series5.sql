-- Stand-in for the outside Series5 data that eSupport reads (customers, ESS, addresses,
-- contacts, phone-support contracts), with a few sample customers, and the sample login.
-- Loaded by stubs/start after sql/schema.sql.
CREATE SCHEMA dbo;

CREATE TABLE dbo.ess (ess_id int PRIMARY KEY, ess_name varchar(30));
INSERT INTO dbo.ess VALUES (1, 'Turns'), (2, 'Faspac'), (3, 'StanPack'), (4, 'Prophet 21'), (5, 'D2K');

CREATE TABLE dbo.customer_sites (
	sitekey int PRIMARY KEY,
	site_id int,
	customer_no varchar(20),
	customer_name varchar(100),
	phone varchar(30),
	ess_id int,
	active_flag char(1)
);
-- a phone-support customer has the same number as sitekey and site_id
INSERT INTO dbo.customer_sites VALUES
	(1001, 1001, 'C1001', 'Acme Packaging', '555-0101', 1, 'Y'),
	(1002, 1002, 'C1002', 'Acme Tools', '555-0102', 2, 'Y'),
	(1003, 2003, 'C1003', 'Baker Supply', '555-0103', 3, 'Y'),
	(1004, 1004, 'C1004', 'Coastal Distributors', '555-0104', 4, 'Y'),
	(1005, 2005, 'C1005', 'Delta Foods', '555-0105', 5, 'Y'),
	(1006, 2006, 'C1006', 'Acme Closed Store', '555-0106', 1, 'N');

CREATE TABLE dbo.users (
	userid int PRIMARY KEY,
	site_id int,
	firstname varchar(50),
	lastname varchar(50),
	email varchar(100),
	phone varchar(30),
	primary_flag char(1)
);
INSERT INTO dbo.users VALUES
	(1, 1001, 'Alice', 'Archer', 'alice@acme.example', '555-1001', '0'),
	(2, 1001, 'Bob', 'Brown', 'bob@acme.example', '555-1002', '1'),
	(3, 1002, 'Carol', 'Cole', 'carol@acmetools.example', '555-1003', '1'),
	(4, 2003, 'Dan', 'Dale', 'dan@baker.example', '555-1004', '1'),
	(5, 2003, 'Erin', 'Ellis', 'erin@baker.example', '555-1005', '0'),
	(6, 1004, 'Frank', 'Fox', 'frank@coastal.example', '555-1006', '1'),
	(7, 2005, 'Gina', 'Gray', 'gina@delta.example', '555-1007', '1');

-- a site's address has its sitekey, a contact's address its userid
CREATE TABLE dbo.sti_address (
	sitekey int,
	userid int,
	address1 varchar(100),
	address2 varchar(100),
	address3 varchar(100),
	address4 varchar(100),
	address5 varchar(50),
	address6 varchar(20),
	address7 varchar(20)
);
INSERT INTO dbo.sti_address VALUES
	(1001, NULL, '1 Main St', 'Suite 100', '', '', 'Springfield', 'IL', '62701'),
	(1002, NULL, '2 Tool Rd', '', '', '', 'Dayton', 'OH', '45402'),
	(1003, NULL, '3 Baker Ave', '', '', '', 'Madison', 'WI', '53703'),
	(1004, NULL, '4 Harbor Way', '', '', '', 'Mobile', 'AL', '36602'),
	(1005, NULL, '5 Delta Blvd', '', '', '', 'Tulsa', 'OK', '74103'),
	(1006, NULL, '6 Old Rd', '', '', '', 'Peoria', 'IL', '61602'),
	(NULL, 1, '10 Elm St', '', '', '', 'Springfield', 'IL', '62702'),
	(NULL, 2, '1 Main St', 'Suite 100', '', '', 'Springfield', 'IL', '62701'),
	(NULL, 3, '2 Tool Rd', '', '', '', 'Dayton', 'OH', '45402'),
	(NULL, 4, '3 Baker Ave', '', '', '', 'Madison', 'WI', '53703'),
	(NULL, 5, '30 Oak St', 'Apt 2', '', '', 'Madison', 'WI', '53704'),
	(NULL, 6, '4 Harbor Way', '', '', '', 'Mobile', 'AL', '36602'),
	(NULL, 7, '5 Delta Blvd', '', '', '', 'Tulsa', 'OK', '74103');

CREATE TABLE dbo.p21_conprod_view (
	customer varchar(100),
	site_id int,
	product_id int,
	contract_status varchar(20),
	value varchar(50)
);
INSERT INTO dbo.p21_conprod_view VALUES
	('Acme Packaging', 1001, 4267, 'Active', 'Phone Support'),
	('Acme Tools', 1002, 4267, 'Active', 'Phone Support'),
	('Coastal Distributors', 1004, 4267, 'Active', 'Phone Support'),
	('Baker Supply', 2003, 4267, 'Expired', 'Phone Support'),
	('Delta Foods', 2005, 5100, 'Active', 'Software Maintenance');

-- sample reviews: Acme Packaging recent, Coastal Distributors over 12 months, Acme Tools none
INSERT INTO dev_test.eSupport_SystemReview (sitekey, dtLastReview, ReviewedBy, Comments, BackupSqlInfo,
	BackupSqlCopies, BackupCompanionReview, BackupServerReview, BackupOffsiteCopies, BackupDC, dtAVExpiration, AVComments, Active)
VALUES
	(1001, now() - interval '26 months', 'jsmith', 'First review', 'Nightly full', '2', 'OK', 'OK', 'Weekly tape', true, now() - interval '14 months', 'Old AV', false),
	(1001, now() - interval '2 months', 'jsmith', 'All good', 'Nightly full', '3', 'OK', 'OK', 'Cloud copy', true, now() + interval '10 months', 'AV renewed', true),
	(1004, now() - interval '13 months', 'jsmith', 'Needs a look', 'Weekly full', '1', 'Missing', 'OK', 'None', false, now() + interval '1 month', 'AV due', true);

-- the sample login; unqualified names resolve in dbo, as on SQL Server
DO $$ BEGIN
	IF NOT EXISTS (SELECT FROM pg_roles WHERE rolname = 'jsmith') THEN
		CREATE ROLE jsmith LOGIN PASSWORD 'welcome1';
	END IF;
END $$;
ALTER DATABASE series5 SET search_path TO dbo;
GRANT USAGE ON SCHEMA dbo, dev_test, jane_doe TO jsmith;
GRANT SELECT ON ALL TABLES IN SCHEMA dbo TO jsmith;
GRANT SELECT, INSERT, UPDATE, DELETE ON ALL TABLES IN SCHEMA dev_test, jane_doe TO jsmith;
GRANT USAGE ON ALL SEQUENCES IN SCHEMA dev_test TO jsmith;
