-- Stand-in for the host application's database: its tables that the plug-in uses, as the
-- stand-in entities map them, and a small sample for the form (with who notified the stroke team).
CREATE TABLE site (SiteID INTEGER PRIMARY KEY, Name nvarchar);
CREATE TABLE patient (PatientID INTEGER PRIMARY KEY, SiteID int NOT NULL);
CREATE TABLE referral (ReferralID INTEGER PRIMARY KEY, Body nvarchar);
CREATE TABLE "user" (UserID INTEGER PRIMARY KEY, FirstName nvarchar, LastName nvarchar);
CREATE TABLE passembly (PAssemblyID INTEGER PRIMARY KEY, DLL nvarchar, Namespece nvarchar, DbContextClass nvarchar, FormClass nvarchar);
CREATE TABLE prelationship (PRelationshipID INTEGER PRIMARY KEY, Table1 nvarchar, Table1Field nvarchar, Table2 nvarchar, Table2Field nvarchar, PAssembly_PAssemblyID int);
CREATE TABLE documenttype (DocumentTypeID INTEGER PRIMARY KEY, CreatedDt datetime NOT NULL, UpdatedDt datetime NOT NULL, isPlugin bit NOT NULL, Name nvarchar, GUID nvarchar, ViewPageName nvarchar, LargeIcon nvarchar, ParentIDType nvarchar, PAssembly_PAssemblyID int);
CREATE TABLE specialty (SpecialtyID INTEGER PRIMARY KEY, CreatedDt datetime NOT NULL, UpdatedDt datetime NOT NULL, Name nvarchar);
CREATE TABLE document (DocumentID INTEGER PRIMARY KEY, CreatedDt datetime NOT NULL, UpdatedDt datetime NOT NULL, Description nvarchar, FileName nvarchar,
  Patient_PatientID int, Referral_ReferralID int, Author_UserID int, DocumentType_DocumentTypeID int);
CREATE TABLE consultation (ConsultationID INTEGER PRIMARY KEY, CreatedDt datetime NOT NULL, UpdatedDt datetime NOT NULL, Complete bit NOT NULL, Body nvarchar,
  Document_DocumentID int, Referral_ReferralID int);

INSERT INTO site VALUES (1, 'General Hospital');
INSERT INTO patient VALUES (1, 1);
INSERT INTO "user" VALUES (1, 'Ann', 'Smith');
INSERT INTO referral VALUES (1, 'Sudden weakness of the left arm <since 08:00>');
INSERT INTO documenttype VALUES (1, '2026-01-01 00:00:00', '2026-01-01 00:00:00', 0, 'Consultation', '9fd8fd0c-44f8-4788-ac35-0d4eb673780c', 'consultation.aspx', NULL, 'Referral', NULL);
INSERT INTO document VALUES (1, '2026-12-01 09:30:00', '2026-12-01 09:30:00', 'StrokeProtocolV2', 'StrokeProtocolV2', 1, 1, 1, NULL);
INSERT INTO registration (DocumentID, PatientID, NotifiedBy, NotifiedDT) VALUES (1, 1, 'Dr Jones & ED triage', '2026-12-01 08:45:00');
