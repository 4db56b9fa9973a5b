-- Licence register written by DBManagerLic.InsertNewLicenseToDb; built into License.db by scripts/install.sh.
CREATE TABLE Licenses (FirstName TEXT, LastName TEXT, BusinessName TEXT, Email TEXT, TelNumber TEXT, ExtendedMonitors INTEGER, LicenseType INTEGER, Version TEXT, ComputerID TEXT, ExpirationData TEXT, IssuedDate TEXT, Description TEXT);
