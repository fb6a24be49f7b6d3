-- Tables that the procedures in src/ read and write, for SQLite (standing in for SQL Server).
-- Dates are held as text yyyy-MM-dd.

CREATE TABLE [Parametr] (
  [ParTabla] CHAR(10)     NOT NULL,
  [ParNom]   CHAR(20)     NOT NULL,
  [ParLin]   SMALLINT     NOT NULL,
  [ParValor] VARCHAR(200) NOT NULL,
  PRIMARY KEY ([ParTabla], [ParNom], [ParLin])
);

CREATE TABLE [Funciona] (
  [FunId]      INT      NOT NULL PRIMARY KEY,
  [FunApeNom]  CHAR(35) NOT NULL,
  [FunOrdPMov] SMALLINT NULL
);

CREATE TABLE [FunAtrVa] (
  [FunId]     INT          NOT NULL REFERENCES [Funciona] ([FunId]),
  [FunAId]    SMALLINT     NOT NULL,
  [FunAL]     SMALLINT     NOT NULL,
  [FunAValor] VARCHAR(200) NOT NULL,
  PRIMARY KEY ([FunId], [FunAId], [FunAL])
);

CREATE TABLE [Supervi1] (
  [SupFunId]  INT          NOT NULL,
  [SupFunAId] SMALLINT     NOT NULL,
  [SupA]      VARCHAR(200) NOT NULL,
  PRIMARY KEY ([SupFunId], [SupFunAId], [SupA])
);

CREATE TABLE [Evaluaci] (
  [EvId]     INT  NOT NULL PRIMARY KEY,
  [EvIngIni] DATE NOT NULL,
  [EvIngFin] DATE NOT NULL
);

CREATE TABLE [Evaluac1] (
  [EvId]     INT      NOT NULL REFERENCES [Evaluaci] ([EvId]),
  [EvOFunId] INT      NOT NULL,
  [EvOCarId] SMALLINT NOT NULL,
  [EvRFunId] INT      NOT NULL,
  [EVCFunId] INT      NULL,
  PRIMARY KEY ([EvId], [EvOFunId], [EvOCarId], [EvRFunId])
);
