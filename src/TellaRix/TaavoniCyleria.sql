-- TellaRix database (SQLite, read through stubs/OleDb): tables, fixed rows, views and the saved
-- queries that DataLayer runs by name (MSysQueries). Declared column types give the .NET types the
-- forms read: INT Int32, BIGINT Int64, SMALLINT Int16, BIT Boolean, DOUBLE Double, DATETIME DateTime.
-- An "INT PRIMARY KEY" is no rowid alias, so each insert sets rowid and the id to MAX(id) + 1 and
-- SELECT @@IDENTITY (last_insert_rowid()) gives the new id.
PRAGMA foreign_keys = ON;

CREATE TABLE Role (RoleID INT PRIMARY KEY NOT NULL, RoleName TEXT NOT NULL);
CREATE TABLE RoleAccess (RoleAccessID INT PRIMARY KEY NOT NULL, SPName TEXT NOT NULL,
    RoleID INT NOT NULL REFERENCES Role(RoleID) ON DELETE CASCADE);
CREATE TABLE UserKind (UserKindID INT PRIMARY KEY NOT NULL, UserKindName TEXT NOT NULL);
CREATE TABLE User (UserID INT PRIMARY KEY NOT NULL, FName TEXT, LName TEXT, UserName TEXT NOT NULL UNIQUE,
    Password TEXT, RoleID INT NOT NULL REFERENCES Role(RoleID));
CREATE TABLE Person (PersonID INT PRIMARY KEY NOT NULL, FName TEXT, LName TEXT, CertNumber TEXT, NCode TEXT,
    FatherName TEXT, Phone TEXT, Mobile TEXT, Address TEXT, WorkAddress TEXT, WorkPhone TEXT, BirthDate TEXT,
    Send TEXT, Gender TEXT, UserKindID INT REFERENCES UserKind(UserKindID));
CREATE TABLE Project (ProjectID INT PRIMARY KEY NOT NULL, ProjectName TEXT NOT NULL);
CREATE TABLE ProjectPaymentsTerm (ProjectPaymentsTermID INT PRIMARY KEY NOT NULL,
    ProjectID INT NOT NULL REFERENCES Project(ProjectID) ON DELETE CASCADE, PaymentDate TEXT, Amount BIGINT);
CREATE TABLE Document (DocumentID INT PRIMARY KEY NOT NULL, PersonID INT NOT NULL REFERENCES Person(PersonID),
    ProjectID INT NOT NULL REFERENCES Project(ProjectID), RegisterNumber TEXT, Address TEXT, Area INT,
    Price BIGINT, TotalPrice BIGINT, Discount BIGINT);
CREATE TABLE PaymentKind (PaymentKindID SMALLINT PRIMARY KEY NOT NULL, PaymentKindName TEXT NOT NULL);
CREATE TABLE Account (AccountID INT PRIMARY KEY NOT NULL, AccountNo TEXT, BankName TEXT, StartAsset BIGINT,
    CreateDate TEXT, OwnerName TEXT);
-- Type: 1 received, 0 paid out. Passed: 0 a cheque not cleared or a future payment not paid yet.
-- Date is the Persian date text (yyyy/mm/dd), GDate its Gregorian date.
CREATE TABLE Payment (PaymentID INT PRIMARY KEY NOT NULL,
    DocumentID INT REFERENCES Document(DocumentID) ON DELETE CASCADE, PersonID INT REFERENCES Person(PersonID),
    AccountID INT REFERENCES Account(AccountID), ProjectID INT REFERENCES Project(ProjectID), Date TEXT,
    GDate DATETIME, Amount DOUBLE, ReceiptNumber TEXT, Type BIT, Passed BIT,
    PaymentKindID SMALLINT NOT NULL REFERENCES PaymentKind(PaymentKindID), Info TEXT);
CREATE TABLE SMSGroup (SMSGroupID INT PRIMARY KEY NOT NULL, SMSGroupName TEXT, SMS TEXT, CreateDate TEXT, SendDate TEXT);
CREATE TABLE SMS (SMSID INT PRIMARY KEY NOT NULL, SMSGroupID INT REFERENCES SMSGroup(SMSGroupID) ON DELETE CASCADE,
    PersonID INT REFERENCES Person(PersonID) ON DELETE CASCADE, Status INT DEFAULT 0, ID BIGINT, SMS TEXT, SendDate TEXT);
CREATE TABLE Transfer (TransferID INT PRIMARY KEY NOT NULL,
    DocumentID INT NOT NULL REFERENCES Document(DocumentID) ON DELETE CASCADE,
    FromPersonID INT REFERENCES Person(PersonID), ToPersonID INT REFERENCES Person(PersonID),
    TransferDate TEXT, Info TEXT);
CREATE TABLE MSysQueries (Name TEXT PRIMARY KEY, SQL TEXT);

-- Refusals, shown to the user through DBConnection's -666 path.
CREATE TRIGGER PersonHasDocuments BEFORE DELETE ON Person
WHEN EXISTS (SELECT 1 FROM Document WHERE PersonID = OLD.PersonID)
BEGIN SELECT RAISE(ABORT, '-666این شخص دارای پرونده است و قابل حذف نیست'); END;
CREATE TRIGGER ProjectHasDocuments BEFORE DELETE ON Project
WHEN EXISTS (SELECT 1 FROM Document WHERE ProjectID = OLD.ProjectID)
BEGIN SELECT RAISE(ABORT, '-666این پروژه دارای پرونده است و قابل حذف نیست'); END;
CREATE TRIGGER AccountHasPayments BEFORE DELETE ON Account
WHEN EXISTS (SELECT 1 FROM Payment WHERE AccountID = OLD.AccountID)
BEGIN SELECT RAISE(ABORT, '-666در این حساب پرداخت ثبت شده است و قابل حذف نیست'); END;
CREATE TRIGGER RoleHasUsers BEFORE DELETE ON Role
WHEN EXISTS (SELECT 1 FROM User WHERE RoleID = OLD.RoleID)
BEGIN SELECT RAISE(ABORT, '-666این نقش به کاربرانی داده شده است و قابل حذف نیست'); END;

INSERT INTO PaymentKind VALUES (0, 'نقدی'), (1, 'چک'), (2, 'پرداخت آتی');
INSERT INTO UserKind VALUES (1, 'عضو'), (2, 'کارمند');

-- Shared views (declared types pass through them).
CREATE VIEW PersonView AS
SELECT PersonID, FName, LName, IFNULL(FName, '') || ' ' || IFNULL(LName, '') AS Name, CertNumber, NCode,
    FatherName, Phone, Mobile, Address, WorkAddress, WorkPhone, BirthDate, Send, Gender, UserKindID
FROM Person;

-- Paid: received and passed payments of the file; Debt: its price (total, or area x price per metre)
-- less discount, less Paid.
CREATE VIEW DocumentView AS
SELECT x.*, x.FullPrice - IFNULL(x.Discount, 0) - x.Paid AS Debt FROM (
    SELECT d.DocumentID, d.PersonID, d.ProjectID, d.RegisterNumber, d.Address, d.Area, d.Price, d.TotalPrice,
        d.Discount, pe.Name, pr.ProjectName,
        CASE WHEN IFNULL(d.TotalPrice, 0) <> 0 THEN d.TotalPrice ELSE IFNULL(d.Area, 0) * IFNULL(d.Price, 0) END AS FullPrice,
        (SELECT TOTAL(p.Amount) FROM Payment p WHERE p.DocumentID = d.DocumentID AND p.Type = 1 AND p.Passed = 1) AS Paid
    FROM Document d JOIN PersonView pe ON pe.PersonID = d.PersonID JOIN Project pr ON pr.ProjectID = d.ProjectID) x;

-- Days: whole days from GDate to today (negative for a date still to come).
CREATE VIEW PaymentView AS
SELECT d.RegisterNumber, IFNULL(pe.FName, '') || ' ' || IFNULL(pe.LName, '') AS Name, pe.Mobile, p.Amount,
    a.BankName, k.PaymentKindName, p.PaymentKindID, p.Date, p.Info, p.Passed, p.DocumentID, p.PaymentID,
    p.ProjectID, p.AccountID, p.ReceiptNumber, p.Type, p.PersonID, p.GDate, a.AccountNo, pr.ProjectName,
    julianday(date('now', 'localtime')) - julianday(date(p.GDate)) AS Days
FROM Payment p JOIN PaymentKind k ON k.PaymentKindID = p.PaymentKindID
    LEFT JOIN Document d ON d.DocumentID = p.DocumentID LEFT JOIN Person pe ON pe.PersonID = p.PersonID
    LEFT JOIN Account a ON a.AccountID = p.AccountID LEFT JOIN Project pr ON pr.ProjectID = p.ProjectID;

CREATE VIEW TransferView AS
SELECT t.TransferID, t.DocumentID, t.FromPersonID, t.ToPersonID, t.TransferDate, t.Info,
    tp.Name AS ToPersonName, fp.Name AS FromPersonName, d.RegisterNumber
FROM Transfer t JOIN Document d ON d.DocumentID = t.DocumentID
    LEFT JOIN PersonView tp ON tp.PersonID = t.ToPersonID LEFT JOIN PersonView fp ON fp.PersonID = t.FromPersonID;

-- Saved queries: one per name DataLayer runs; @Name is the OleDbParameter's ParameterName.
-- DateTime parameters arrive as 'yyyy-MM-dd HH:mm:ss' text (Mono.Data.Sqlite), as GDate is stored,
-- so date() compares them by day.
INSERT INTO MSysQueries (Name, SQL) VALUES
-- users, roles, rights
('GetAccessPrivilege', 'SELECT EXISTS (SELECT 1 FROM User u JOIN RoleAccess ra ON ra.RoleID = u.RoleID WHERE u.UserID = @UserID AND ra.SPName = @SPName)'),
('Login', 'SELECT UserID FROM User WHERE UserName = @UserName AND Password = @Password'),
('GetUserCount', 'SELECT COUNT(*) FROM User'),
('GetUsers', 'SELECT u.UserID, u.FName, u.LName, u.UserName, u.Password, u.RoleID, r.RoleName FROM User u JOIN Role r ON r.RoleID = u.RoleID ORDER BY u.UserID'),
('InsertUser', 'INSERT INTO User (rowid, UserID, FName, LName, UserName, Password, RoleID) SELECT n, n, @FName, @LName, @UserName, @Password, @RoleID FROM (SELECT IFNULL(MAX(UserID), 0) + 1 AS n FROM User)'),
('EditUser', 'UPDATE User SET FName = @FName, LName = @LName, UserName = @UserName, Password = @Password, RoleID = @RoleID WHERE UserID = @UserID'),
('DeleteUser', 'DELETE FROM User WHERE UserID = @UserID'),
('GetRoles', 'SELECT RoleID, RoleName FROM Role ORDER BY RoleID'),
('InsertRole', 'INSERT INTO Role (rowid, RoleID, RoleName) SELECT n, n, @RoleName FROM (SELECT IFNULL(MAX(RoleID), 0) + 1 AS n FROM Role)'),
('EditRole', 'UPDATE Role SET RoleName = @RoleName WHERE RoleID = @RoleID'),
('DeleteRole', 'DELETE FROM Role WHERE RoleID = @RoleID'),
('GetRoleAccess', 'SELECT RoleAccessID, SPName, RoleID FROM RoleAccess WHERE RoleID = @RoleID ORDER BY RoleAccessID'),
('InsertRoleAccess', 'INSERT INTO RoleAccess (rowid, RoleAccessID, SPName, RoleID) SELECT n, n, @SPName, @RoleID FROM (SELECT IFNULL(MAX(RoleAccessID), 0) + 1 AS n FROM RoleAccess)'),
('DeleteRoleAccess', 'DELETE FROM RoleAccess WHERE RoleID = @RoleID AND SPName = @SPName'),
-- persons and members
('InsertPerson', 'INSERT INTO Person (rowid, PersonID, FName, LName, CertNumber, NCode, FatherName, Phone, Mobile, Address, WorkAddress, WorkPhone, BirthDate, Send, Gender, UserKindID) SELECT n, n, @FName, @LName, @CertNumber, @NCode, @FatherName, @Phone, @Mobile, @Address, @WorkAddress, @WorkPhone, @BirthDate, @Send, @Gender, @UserKindID FROM (SELECT IFNULL(MAX(PersonID), 0) + 1 AS n FROM Person)'),
('EditPerson', 'UPDATE Person SET FName = @FName, LName = @LName, CertNumber = @CertNumber, NCode = @NCode, FatherName = @FatherName, Phone = @Phone, Mobile = @Mobile, Address = @Address, WorkAddress = @WorkAddress, WorkPhone = @WorkPhone, BirthDate = @BirthDate, Send = @Send, Gender = @Gender WHERE PersonID = @PersonID'),
('DeletePerson', 'DELETE FROM Person WHERE PersonID = @PersonID'),
('GetPersonByID', 'SELECT * FROM PersonView WHERE PersonID = @PersonID'),
('GetAllMembersByRegNumber', 'SELECT pe.*, ROW_NUMBER() OVER (ORDER BY d.DocumentID IS NULL, CAST(d.RegisterNumber AS INTEGER), d.RegisterNumber, pe.PersonID) AS RowNumber, d.RegisterNumber AS RegisterNumbers, IFNULL(d.Debt, 0.0) AS Remaining, IFNULL(d.Paid, 0.0) AS Paid, (SELECT COUNT(*) FROM Document c WHERE c.PersonID = pe.PersonID) AS DocumentCount, d.DocumentID, d.ProjectID, d.ProjectName FROM PersonView pe LEFT JOIN DocumentView d ON d.PersonID = pe.PersonID ORDER BY RowNumber'),
('GetProjectMembersByRegNumber', 'SELECT pe.*, ROW_NUMBER() OVER (ORDER BY CAST(d.RegisterNumber AS INTEGER), d.RegisterNumber, pe.PersonID) AS RowNumber, d.RegisterNumber AS RegisterNumbers, d.Debt AS Remaining, d.Paid, (SELECT COUNT(*) FROM Document c WHERE c.PersonID = pe.PersonID AND c.ProjectID = @ProjectID) AS DocumentCount, d.DocumentID, d.ProjectID, d.ProjectName FROM PersonView pe JOIN DocumentView d ON d.PersonID = pe.PersonID WHERE d.ProjectID = @ProjectID ORDER BY RowNumber'),
('GetAllMembersByPerson', 'SELECT pe.*, ROW_NUMBER() OVER (ORDER BY pe.LName, pe.FName, pe.PersonID) AS RowNumber, IFNULL(group_concat(d.RegisterNumber), '''') AS RegisterNumbers, TOTAL(d.Debt) AS Remaining, TOTAL(d.Paid) AS Paid, COUNT(d.DocumentID) AS DocumentCount FROM PersonView pe LEFT JOIN DocumentView d ON d.PersonID = pe.PersonID GROUP BY pe.PersonID ORDER BY RowNumber'),
('GetProjectMembersByPerson', 'SELECT pe.*, ROW_NUMBER() OVER (ORDER BY pe.LName, pe.FName, pe.PersonID) AS RowNumber, group_concat(d.RegisterNumber) AS RegisterNumbers, TOTAL(d.Debt) AS Remaining, TOTAL(d.Paid) AS Paid, COUNT(d.DocumentID) AS DocumentCount FROM PersonView pe JOIN DocumentView d ON d.PersonID = pe.PersonID WHERE d.ProjectID = @ProjectID GROUP BY pe.PersonID ORDER BY RowNumber'),
-- files (documents)
('GetPersonDocuments', 'SELECT DocumentID, PersonID, ProjectID, RegisterNumber, Address, Area, Price, TotalPrice, Discount, Debt, Name, ProjectName, Paid FROM DocumentView WHERE PersonID = @PersonID ORDER BY DocumentID'),
('GetProjectDocuments', 'SELECT DocumentID, PersonID, ProjectID, RegisterNumber, Address, Area, Price, TotalPrice, Discount, Debt, Name, ProjectName, Paid FROM DocumentView WHERE ProjectID = @ProjectID ORDER BY CAST(RegisterNumber AS INTEGER), RegisterNumber'),
('InsertDocument', 'INSERT INTO Document (rowid, DocumentID, PersonID, ProjectID, RegisterNumber, Address, Area, Price, TotalPrice, Discount) SELECT n, n, @PersonID, @ProjectID, @RegisterNumber, @Address, @Area, @Price, @TotalPrice, @Discount FROM (SELECT IFNULL(MAX(DocumentID), 0) + 1 AS n FROM Document)'),
('EditDocumentDetail', 'UPDATE Document SET ProjectID = @ProjectID, RegisterNumber = @RegisterNumber, Area = @Area, Price = @Price, TotalPrice = @TotalPrice, Discount = @Discount, Address = @Address WHERE DocumentID = @DocumentID'),
('EditPaymentProjectIDByDocumentID', 'UPDATE Payment SET ProjectID = @ProjectID WHERE DocumentID = @DocumentID'),
('DeleteDocument', 'DELETE FROM Document WHERE DocumentID = @DocumentID'),
('GetMaxDocumentID', 'SELECT IFNULL(MAX(DocumentID), 0) FROM Document'),
-- transfers
('InsertTransfer', 'INSERT INTO Transfer (rowid, TransferID, DocumentID, FromPersonID, ToPersonID, TransferDate, Info) SELECT n, n, @DocumentID, @FromPersonID, @ToPersonID, @TransferDate, @Info FROM (SELECT IFNULL(MAX(TransferID), 0) + 1 AS n FROM Transfer)'),
('TransferDocToPerson', 'UPDATE Document SET PersonID = @PersonID WHERE DocumentID = @DocumentID AND PersonID = @FromPersonID'),
('TransferFuturePaymentsToPerson', 'UPDATE Payment SET PersonID = @PersonID WHERE DocumentID = @DocumentID AND PaymentKindID = 2 AND Passed = 0'),
('DeleteTransfer', 'DELETE FROM Transfer WHERE TransferID = @TransferID'),
('DeletePayments', 'DELETE FROM Payment WHERE PersonID = @PersonID AND DocumentID = @DocumentID AND Date >= @TransferDate AND NOT (PaymentKindID = 2 AND Passed = 0)'),
('GetDocumentTransfers', 'SELECT * FROM TransferView WHERE DocumentID = @DocumentID ORDER BY TransferID'),
('GetPersonTransfers', 'SELECT * FROM TransferView WHERE FromPersonID = @FromPersonID OR ToPersonID = @FromPersonID ORDER BY TransferID'),
-- projects
('GetProjects', 'SELECT ProjectName, ProjectID, (SELECT COUNT(*) FROM Document d WHERE d.ProjectID = pr.ProjectID) AS DocumentCount, (SELECT TOTAL(Amount) FROM Payment p WHERE p.ProjectID = pr.ProjectID AND p.Type = 0 AND p.Passed = 1) AS Payed, (SELECT TOTAL(Amount) FROM Payment p WHERE p.ProjectID = pr.ProjectID AND p.Type = 1 AND p.Passed = 1) AS Received FROM Project pr ORDER BY ProjectID'),
('GetProjectByID', 'SELECT ProjectName, ProjectID, (SELECT COUNT(*) FROM Document d WHERE d.ProjectID = pr.ProjectID) AS DocumentCount, (SELECT TOTAL(Amount) FROM Payment p WHERE p.ProjectID = pr.ProjectID AND p.Type = 0 AND p.Passed = 1) AS Payed, (SELECT TOTAL(Amount) FROM Payment p WHERE p.ProjectID = pr.ProjectID AND p.Type = 1 AND p.Passed = 1) AS Received FROM Project pr WHERE ProjectID = @ProjectID'),
('InsertProject', 'INSERT INTO Project (rowid, ProjectID, ProjectName) SELECT n, n, @ProjectName FROM (SELECT IFNULL(MAX(ProjectID), 0) + 1 AS n FROM Project)'),
('EditProject', 'UPDATE Project SET ProjectName = @ProjectName WHERE ProjectID = @ProjectID'),
('DeleteProject', 'DELETE FROM Project WHERE ProjectID = @ProjectID'),
('GetProjectPaymentsTerm', 'SELECT ProjectPaymentsTermID, ProjectID, PaymentDate, Amount FROM ProjectPaymentsTerm WHERE ProjectID = @ProjectID ORDER BY PaymentDate, ProjectPaymentsTermID'),
('InsertProjectPaymentsTerm', 'INSERT INTO ProjectPaymentsTerm (rowid, ProjectPaymentsTermID, ProjectID, PaymentDate, Amount) SELECT n, n, @ProjectID, @PaymentDate, @Amount FROM (SELECT IFNULL(MAX(ProjectPaymentsTermID), 0) + 1 AS n FROM ProjectPaymentsTerm)'),
('EditProjectPaymentsTerm', 'UPDATE ProjectPaymentsTerm SET PaymentDate = @PaymentDate, Amount = @Amount WHERE ProjectPaymentsTermID = @ProjectPaymentsTermID'),
('DeleteProjectPaymentsTerm', 'DELETE FROM ProjectPaymentsTerm WHERE ProjectPaymentsTermID = @ProjectPaymentsTermID'),
('GetSumOfProjectPaymentsTerm', 'SELECT IFNULL(SUM(Amount), 0) FROM ProjectPaymentsTerm WHERE ProjectID = @ProjectID'),
-- accounts
('GetAccounts', 'SELECT AccountID, AccountNo, BankName, StartAsset, CreateDate, OwnerName FROM Account ORDER BY AccountID'),
('GetBanks', 'SELECT DISTINCT BankName FROM Account WHERE IFNULL(BankName, '''') <> '''' ORDER BY BankName'),
('GetAssetOfAccounts', 'SELECT AccountID, AccountNo, BankName, StartAsset, CreateDate, StartAsset + (SELECT TOTAL(CASE WHEN p.Type = 1 THEN p.Amount ELSE -p.Amount END) FROM Payment p WHERE p.AccountID = a.AccountID AND p.Passed = 1) AS TotalAsset, OwnerName FROM Account a ORDER BY AccountID'),
('InsertAccount', 'INSERT INTO Account (rowid, AccountID, AccountNo, BankName, StartAsset, OwnerName, CreateDate) SELECT n, n, @AccountNo, @BankName, @StartAsset, @OwnerName, @CreateDate FROM (SELECT IFNULL(MAX(AccountID), 0) + 1 AS n FROM Account)'),
('EditAccount', 'UPDATE Account SET AccountNo = @AccountNo, BankName = @BankName, StartAsset = @StartAsset, OwnerName = @OwnerName WHERE AccountID = @AccountID'),
('DeleteAccount', 'DELETE FROM Account WHERE AccountID = @AccountID'),
-- payments
('InsertPayment', 'INSERT INTO Payment (rowid, PaymentID, DocumentID, PersonID, AccountID, ProjectID, Date, GDate, Amount, ReceiptNumber, Type, Passed, PaymentKindID, Info) SELECT n, n, NULLIF(@DocumentID, 0), NULLIF(@PersonID, 0), @AccountID, @ProjectID, @Date, @GDate, @Amount, @ReceiptNumber, @Type, @Passed, @PaymentKindID, @Info FROM (SELECT IFNULL(MAX(PaymentID), 0) + 1 AS n FROM Payment)'),
('EditPayment', 'UPDATE Payment SET AccountID = @AccountID, ProjectID = @ProjectID, Date = @Date, GDate = @GDate, Amount = @Amount, ReceiptNumber = @ReceiptNumber, Type = @Type, PaymentKindID = @PaymentKindID, Passed = @Passed, Info = @Info WHERE PaymentID = @PaymentID'),
('DeletePayment', 'DELETE FROM Payment WHERE PaymentID = @PaymentID'),
('GetDocumentPayments', 'SELECT PaymentID, DocumentID, PersonID, AccountID, ProjectID, Date, GDate, Amount, ReceiptNumber, Type, Passed, PaymentKindID, BankName, Info, Name, RegisterNumber, PaymentKindName, AccountNo FROM PaymentView WHERE DocumentID = @DocumentID ORDER BY GDate, PaymentID'),
('SearchReceipt', 'SELECT PaymentID, DocumentID, PersonID, AccountID, ProjectID, Date, GDate, Amount, ReceiptNumber, Type, Passed, PaymentKindID, BankName, Info, Name, RegisterNumber, PaymentKindName, AccountNo, ProjectName FROM PaymentView WHERE ReceiptNumber = @ReceiptNumber'),
('GetPersonPaymentForDocument', 'SELECT TOTAL(Amount) FROM Payment WHERE DocumentID = @DocumentID AND PersonID = @PersonID AND Type = 1 AND Passed = 1'),
-- reports
('Rpt_DocumentPayment', 'SELECT PaymentID, DocumentID, PersonID, AccountID, ProjectID, Date, GDate, Amount, ReceiptNumber, Type, Passed, PaymentKindID, BankName, Info, Name, RegisterNumber, PaymentKindName, AccountNo FROM PaymentView WHERE DocumentID = @DocumentID ORDER BY GDate, PaymentID'),
('RPT_GetAllPayments', 'SELECT RegisterNumber, Name, Mobile, Amount, BankName, PaymentKindName, PaymentKindID, Date, Info, Passed, DocumentID, PaymentID, ProjectID, AccountID, ReceiptNumber, Type FROM PaymentView WHERE date(GDate) BETWEEN date(@StartDate) AND date(@EndDate) AND (@PaymentKindID IS NULL OR PaymentKindID = @PaymentKindID) ORDER BY GDate, PaymentID'),
('RPT_NotPassedCheques', 'SELECT RegisterNumber, Name, Mobile, Amount, BankName, PaymentKindName, PaymentKindID, Date, Info, Passed, DocumentID, PaymentID, ProjectID, AccountID, ReceiptNumber, Type FROM PaymentView WHERE PaymentKindID = 1 AND Passed = 0 AND Type = @Type AND Days >= 0 ORDER BY GDate, PaymentID'),
('RPT_NotPassedFuturePayments', 'SELECT RegisterNumber, Name, Mobile, Amount, BankName, PaymentKindName, PaymentKindID, Date, Info, Passed, DocumentID, PaymentID, ProjectID, AccountID, ReceiptNumber, Type FROM PaymentView WHERE PaymentKindID = 2 AND Passed = 0 AND Days >= 0 ORDER BY GDate, PaymentID'),
('RPT_ChequeAndFuturePayments', 'SELECT RegisterNumber, Name, Mobile, Amount, BankName, PaymentKindName, PaymentKindID, Date, Info, Passed, DocumentID, PaymentID, ProjectID, AccountID, ReceiptNumber, Type FROM PaymentView WHERE PaymentKindID IN (1, 2) AND Passed = 0 AND Days < 0 ORDER BY GDate, PaymentID'),
('Rpt_DocumentScore', 'SELECT d.DocumentID, d.RegisterNumber, d.Name, d.Area, d.Debt, TOTAL(CASE WHEN p.Type = 1 AND p.Passed = 1 THEN p.Amount / @ScoreUnit * p.Days * @ScorePerDay END) AS Score FROM DocumentView d LEFT JOIN PaymentView p ON p.DocumentID = d.DocumentID WHERE d.ProjectID = @ProjectID GROUP BY d.DocumentID ORDER BY Score DESC, d.DocumentID'),
('Rpt_AccountHistory', 'SELECT PaymentID, Date, GDate, Type, Amount, ReceiptNumber, Name, RegisterNumber, PaymentKindName, Info FROM PaymentView WHERE AccountID = @AccountID AND Passed = 1 ORDER BY GDate, PaymentID'),
-- SMS
('GetSMSGroups', 'SELECT SMSGroupID, SMSGroupName, SMS, CreateDate, SendDate, (SELECT COUNT(*) FROM SMS s WHERE s.SMSGroupID = g.SMSGroupID) AS SMSCount FROM SMSGroup g ORDER BY SMSGroupID DESC'),
('InsertSMSGroup', 'INSERT INTO SMSGroup (rowid, SMSGroupID, SMSGroupName, SMS, CreateDate) SELECT n, n, @SMSGroupName, @SMS, @CreateDate FROM (SELECT IFNULL(MAX(SMSGroupID), 0) + 1 AS n FROM SMSGroup)'),
('InsertSMS', 'INSERT INTO SMS (rowid, SMSID, SMSGroupID, PersonID, SMS, SendDate) SELECT n, n, @SMSGroupID, @PersonID, @SMS, @SendDate FROM (SELECT IFNULL(MAX(SMSID), 0) + 1 AS n FROM SMS)'),
('DeleteSMSGroup', 'DELETE FROM SMSGroup WHERE SMSGroupID = @SMSGroupID'),
('SendSMSGroup', 'UPDATE SMSGroup SET SendDate = @SendDate WHERE SMSGroupID = @SMSGroupID'),
('GetSMSGroupNumbers', 'SELECT s.SMSID, s.SMSGroupID, s.PersonID, s.Status, s.ID, s.SMS, pe.Mobile, s.SendDate, pe.Name FROM SMS s JOIN PersonView pe ON pe.PersonID = s.PersonID WHERE s.SMSGroupID = @SMSGroupID ORDER BY s.SMSID'),
('SetSMSID', 'UPDATE SMS SET ID = @ID WHERE SMSID = @SMSID'),
('SetSMSStatus', 'UPDATE SMS SET Status = @Status WHERE SMSID = @SMSID');
