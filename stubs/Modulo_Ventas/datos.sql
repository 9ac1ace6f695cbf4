-- Stand-in data for another module of the program (sales, stubs/Modulo_Ventas): its table, its
-- rows in PGT_Modulo and PGT_Vista, two more profiles and one stored report. Module 2 is not
-- loaded by the program (its reports must not be listed). Loaded after BD/esquema.sql.

CREATE TABLE VEN_Zona (
    ID INT NOT NULL PRIMARY KEY,
    Nombre VARCHAR(100) NOT NULL
);
INSERT INTO VEN_Zona (ID, Nombre) VALUES (1, 'Norte'), (2, 'Centro'), (3, 'Sur');

INSERT INTO PGT_Modulo (ID, Nombre) VALUES (1, 'Ventas'), (2, 'Compras');
INSERT INTO PGT_Vista (ID, IDModulo, Nombre) VALUES (1, 1, 'Clientes'), (2, 1, 'Facturas'), (3, 2, 'Pedidos');
INSERT INTO PGT_Perfil (ID, Nombre) VALUES (1, 'Comerciales'), (2, 'Contabilidad');

INSERT INTO PGT_Informe (ID, IDVista, Nombre, Descripcion, Configuracion) VALUES
(1, 1, 'Clientes por zona', 'Clientes con su saldo, agrupados por zona',
'<PGConfigInforme xmlns:xsd="http://www.w3.org/2001/XMLSchema" xmlns:xsi="http://www.w3.org/2001/XMLSchema-instance"><CamposBusqueda><PGCampoBusquedaInforme><Campo>Nombre</Campo><Titulo>Nombre</Titulo><Obligatorio>true</Obligatorio><Configurable>true</Configurable><Operador>Contiene</Operador><Valores><anyType xsi:type="xsd:string">Mar</anyType></Valores></PGCampoBusquedaInforme><PGCampoBusquedaInforme><Campo>Saldo</Campo><Titulo>Saldo</Titulo><Obligatorio>false</Obligatorio><Configurable>false</Configurable><Operador>Igual</Operador><Valores><anyType xsi:type="xsd:decimal">150.5</anyType></Valores></PGCampoBusquedaInforme><PGCampoBusquedaInforme><Campo>IDZona</Campo><Titulo>Zona</Titulo><Obligatorio>false</Obligatorio><Configurable>true</Configurable><Operador>IgualAlgunaOpcion</Operador><Valores><anyType xsi:type="xsd:int">1</anyType><anyType xsi:type="xsd:int">3</anyType></Valores></PGCampoBusquedaInforme></CamposBusqueda><CamposResultado><PGCampoResultadoInforme><Campo>Nombre</Campo><Mostrar>true</Mostrar><Restringido>false</Restringido><Posicion>0</Posicion><Longitud>30</Longitud><Personalizado>false</Personalizado></PGCampoResultadoInforme><PGCampoResultadoInforme><Campo>Zona</Campo><Mostrar>true</Mostrar><Restringido>false</Restringido><Posicion>1</Posicion><Longitud>0</Longitud><Personalizado>false</Personalizado></PGCampoResultadoInforme><PGCampoResultadoInforme><Campo>Saldo</Campo><Mostrar>true</Mostrar><Restringido>false</Restringido><Posicion>2</Posicion><Longitud>12</Longitud><Personalizado>false</Personalizado></PGCampoResultadoInforme><PGCampoResultadoInforme><Campo>Activo</Campo><Mostrar>false</Mostrar><Restringido>false</Restringido><Posicion>3</Posicion><Longitud>0</Longitud><Personalizado>false</Personalizado></PGCampoResultadoInforme></CamposResultado><CampoOrden>Nombre</CampoOrden><CampoGrupo>Zona</CampoGrupo><OrdenarAscendente>false</OrdenarAscendente><ResultadosAgrupadosEnMismoSheet>true</ResultadosAgrupadosEnMismoSheet></PGConfigInforme>'),
(2, 3, 'Pedidos pendientes', 'Pedidos a proveedores sin recibir', NULL);
INSERT INTO PGT_Permiso_Perfil_Informe (IDPerfil, IDInforme) VALUES (1, 1);
