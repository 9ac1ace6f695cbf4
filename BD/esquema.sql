-- Schema of the program's database (the tables the BD model and the report search use), in
-- MariaDB SQL. Loaded by stubs/SqlServer/mariadb.sh. Profile -1 is the fixed one that always
-- sees every report.

CREATE TABLE PGT_Modulo (
    ID INT NOT NULL PRIMARY KEY,
    Nombre VARCHAR(100) NOT NULL
);

CREATE TABLE PGT_Vista (
    ID INT NOT NULL PRIMARY KEY,
    IDModulo INT NOT NULL,
    Nombre VARCHAR(100) NOT NULL,
    CONSTRAINT FK_PGT_Vista_PGT_Modulo FOREIGN KEY (IDModulo) REFERENCES PGT_Modulo (ID)
);

CREATE TABLE PGT_Perfil (
    ID INT NOT NULL PRIMARY KEY,
    Nombre VARCHAR(100) NOT NULL
);

CREATE TABLE PGT_Informe (
    ID INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    IDVista INT NOT NULL,
    Nombre VARCHAR(200) NULL,
    Descripcion VARCHAR(1000) NULL,
    Configuracion LONGTEXT NULL,
    CONSTRAINT FK_PGT_Informe_PGT_Vista FOREIGN KEY (IDVista) REFERENCES PGT_Vista (ID)
);

CREATE TABLE PGT_Permiso_Perfil_Informe (
    IDPerfil INT NOT NULL,
    IDInforme INT NOT NULL,
    PRIMARY KEY (IDPerfil, IDInforme),
    CONSTRAINT FK_PGT_Permiso_PGT_Perfil FOREIGN KEY (IDPerfil) REFERENCES PGT_Perfil (ID),
    CONSTRAINT FK_PGT_Permiso_PGT_Informe FOREIGN KEY (IDInforme) REFERENCES PGT_Informe (ID)
);

INSERT INTO PGT_Perfil (ID, Nombre) VALUES (-1, 'Administradores');
