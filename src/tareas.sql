-- The schema of the task list page; safe to load again.
CREATE TABLE IF NOT EXISTS USUARIO (
   UseCod varchar(20) NOT NULL PRIMARY KEY,
   UseNom varchar(60) NULL,
   UseApePat varchar(60) NULL,
   UseApeMat varchar(60) NULL
);

CREATE TABLE IF NOT EXISTS FATCLI (
   FATCLICod varchar(20) NOT NULL PRIMARY KEY,
   FATCLINom varchar(120) NULL
);

CREATE TABLE IF NOT EXISTS TAREA (
   CActCod varchar(20) NOT NULL PRIMARY KEY,
   CActDes varchar(200) NULL,
   CActFchIni date NULL,
   CActFchLim date NOT NULL,
   CActFchFin date NULL,
   CActFchRepr date NULL,
   CActPrio smallint NULL,
   CActNroResp smallint NULL,
   CActPorAva smallint NULL,
   CActPAvaEst smallint NULL,
   CactEstado smallint NULL,
   ActReqUseCod varchar(20) NULL REFERENCES USUARIO (UseCod),
   ActSupUseCod varchar(20) NOT NULL REFERENCES USUARIO (UseCod),
   FATCLICod varchar(20) NULL REFERENCES FATCLI (FATCLICod),
   TareClie varchar(120) NULL
);

CREATE TABLE IF NOT EXISTS TAREARESPONSABLE (
   CActCod varchar(20) NOT NULL REFERENCES TAREA (CActCod),
   UseCod varchar(20) NOT NULL REFERENCES USUARIO (UseCod),
   PRIMARY KEY (CActCod, UseCod)
);

CREATE TABLE IF NOT EXISTS USUARIOACCION (
   UseCod varchar(20) NOT NULL REFERENCES USUARIO (UseCod),
   AccCod varchar(20) NOT NULL,
   PRIMARY KEY (UseCod, AccCod)
);

CREATE TABLE IF NOT EXISTS AUDITORIA (
   AActCod serial NOT NULL PRIMARY KEY,
   AActFch timestamp NULL,
   AActUsu varchar(20) NULL,
   AActUsuNom varchar(120) NULL,
   AActPgmNom varchar(60) NULL,
   AActPgmDes varchar(120) NULL,
   AActDes varchar(200) NULL
);
