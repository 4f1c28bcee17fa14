-- The plug-in's tables, as its entities map them.
CREATE TABLE strokeprotocolv2 (StrokeProtocolV2ID INTEGER PRIMARY KEY);
CREATE TABLE medicalhisotry (MedicalHisotryID INTEGER PRIMARY KEY);
CREATE TABLE labsandinvestigation (LabsAndInvestigationID INTEGER PRIMARY KEY);
CREATE TABLE nihsscale (NIHSScaleID INTEGER PRIMARY KEY);
CREATE TABLE examination (ExaminationID INTEGER PRIMARY KEY, DocumentID int NOT NULL, BP nvarchar, Pulse nvarchar, Temperature nvarchar,
  OtherNeuroFindings nvarchar, CardiacExamNormal bit NOT NULL, CardiacExam nvarchar, RecentBruisTraumaPresent bit NOT NULL, OtherRelFindings nvarchar);
CREATE TABLE contraindication (ContraindicationID INTEGER PRIMARY KEY, DocumentID int NOT NULL,
  AISC bit NOT NULL, Years18OrOlder bit NOT NULL, LastKnownWell bit NOT NULL, IncreasedRisk bit NOT NULL, BrainHemorrhage bit NOT NULL,
  IntracranHemHist bit NOT NULL, SeriousTrauma bit NOT NULL, MajorSurgery bit NOT NULL, ArterPunctLastSevenDays bit NOT NULL,
  SubArchnoidHem bit NOT NULL, EntirelyNonIschemic bit NOT NULL, HypertenToAggressHyperacute bit NOT NULL, GL bit NOT NULL,
  ElevatedActivatedPTT bit NOT NULL, INR bit NOT NULL, PlateletesBelowHundThou bit NOT NULL, CTExtensiveEarlyInfract bit NOT NULL,
  EndoAISC bit NOT NULL, Endo18YearsOrOlder bit NOT NULL, EndoCTALarge bit NOT NULL, EndoLastKnownWell bit NOT NULL, Other nvarchar);
CREATE TABLE thrombolysis (ThrombolysisID INTEGER PRIMARY KEY, DocumentID int NOT NULL, Treatment int NOT NULL, ConsultationID int NOT NULL);
-- NotifiedBy and NotifiedDT come with the notified migration on SQL Server.
CREATE TABLE registration (RegistrationID INTEGER PRIMARY KEY, DocumentID int NOT NULL, PatientID int NOT NULL,
  NotifiedBy nvarchar NOT NULL, NotifiedDT datetime NOT NULL);
