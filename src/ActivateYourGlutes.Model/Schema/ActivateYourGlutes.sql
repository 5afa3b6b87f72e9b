-- The SQLite database of ActivateYourGlutes: every table that the model's entities
-- (ActivateYourGlutesEntities) and the data layer's POCOs map, and the rows the program starts with.
CREATE TABLE UnitOfLength (
    UnitOfLengthId INTEGER PRIMARY KEY AUTOINCREMENT,
    Unit TEXT NOT NULL,
    Description TEXT NOT NULL,
    ToMetersMultiplier REAL NOT NULL
);

CREATE TABLE UnitOfWeight (
    UnitOfWeightId INTEGER PRIMARY KEY AUTOINCREMENT,
    Unit TEXT NOT NULL,
    Description TEXT NOT NULL,
    ToKgMultiplier REAL NOT NULL
);

CREATE TABLE Account (
    AccountId INTEGER PRIMARY KEY AUTOINCREMENT,
    Username TEXT NOT NULL UNIQUE,
    DateOfBirth DATETIME NOT NULL,
    LocalDateFormat TEXT NOT NULL,
    UnitOfLengthId INTEGER NOT NULL REFERENCES UnitOfLength (UnitOfLengthId),
    UnitOfWeightId INTEGER NOT NULL REFERENCES UnitOfWeight (UnitOfWeightId),
    PrimaryMeasurementTypeId INTEGER NULL REFERENCES MeasurementType (MeasurementTypeId),
    SecondaryMeasurementTypeId INTEGER NULL REFERENCES MeasurementType (MeasurementTypeId),
    PrimaryKeyIndicator TEXT NULL,
    SecondaryKeyIndicator TEXT NULL
);

-- A type with no owner is a system type, seen by every account.
CREATE TABLE MeasurementType (
    MeasurementTypeId INTEGER PRIMARY KEY AUTOINCREMENT,
    Description TEXT NOT NULL,
    Type TEXT NOT NULL,
    DisplayOrder INTEGER NOT NULL,
    OwnerId INTEGER NULL REFERENCES Account (AccountId)
);

CREATE TABLE Body (
    BodyId INTEGER PRIMARY KEY AUTOINCREMENT,
    AccountId INTEGER NOT NULL REFERENCES Account (AccountId),
    EntryDate DATETIME NOT NULL
);

-- Value is in kilograms or metres for weight and length types.
CREATE TABLE Measurement (
    MeasurementId INTEGER PRIMARY KEY AUTOINCREMENT,
    BodyId INTEGER NOT NULL REFERENCES Body (BodyId),
    MeasurementTypeId INTEGER NOT NULL REFERENCES MeasurementType (MeasurementTypeId),
    Value REAL NOT NULL
);

CREATE TABLE Goal (
    GoalId INTEGER PRIMARY KEY AUTOINCREMENT,
    AccountId INTEGER NOT NULL REFERENCES Account (AccountId),
    MeasurementTypeId INTEGER NOT NULL REFERENCES MeasurementType (MeasurementTypeId),
    CreatedOn DATETIME NOT NULL,
    TargetValue REAL NOT NULL,
    DecreaseTo BIT NOT NULL,
    AchievedOn DATETIME NULL,
    Active BIT NOT NULL,
    TargetDate DATETIME NULL
);

CREATE TABLE Activity (
    ActivityId INTEGER PRIMARY KEY AUTOINCREMENT,
    AccountId INTEGER NOT NULL REFERENCES Account (AccountId),
    BodyId INTEGER NULL REFERENCES Body (BodyId),
    ActivityDate DATETIME NOT NULL,
    Title TEXT NOT NULL,
    Description TEXT NULL
);

-- The columns of log4net's AdoNetAppender.
CREATE TABLE ErrorLog (
    Id INTEGER PRIMARY KEY AUTOINCREMENT,
    Date DATETIME NOT NULL,
    Thread TEXT NOT NULL,
    Level TEXT NOT NULL,
    Logger TEXT NOT NULL,
    Message TEXT NOT NULL,
    Exception TEXT NULL
);

INSERT INTO UnitOfLength (Unit, Description, ToMetersMultiplier) VALUES ('cm', 'Centimetres', 0.01);
INSERT INTO UnitOfLength (Unit, Description, ToMetersMultiplier) VALUES ('in', 'Inches', 0.0254);

INSERT INTO UnitOfWeight (Unit, Description, ToKgMultiplier) VALUES ('kg', 'Kilograms', 1.0);
INSERT INTO UnitOfWeight (Unit, Description, ToKgMultiplier) VALUES ('lb', 'Pounds', 0.45359237);
INSERT INTO UnitOfWeight (Unit, Description, ToKgMultiplier) VALUES ('st', 'Stones', 6.35029318);

INSERT INTO MeasurementType (Description, Type, DisplayOrder) VALUES ('Weight', 'W', 1);
INSERT INTO MeasurementType (Description, Type, DisplayOrder) VALUES ('Body fat', 'P', 2);
INSERT INTO MeasurementType (Description, Type, DisplayOrder) VALUES ('Waist', 'L', 3);
