-- Schema di Dashboard_dll, nella sua forma più semplice.
-- La prima parte va nel database master (appSettings db_master), l'ultima, dopo il suo titolo,
-- in ogni database di centro (daticentri.nomedb). Il master non deve avere le tabelle dei centri.

-- Database master
CREATE TABLE IF NOT EXISTS dashboards (
    id INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
    titolo VARCHAR(255),
    classificazione VARCHAR(1),
    abilitata TINYINT NOT NULL DEFAULT 1,
    custom TINYINT NOT NULL DEFAULT 0,
    filesize INT,
    data_file DATETIME,
    filexml LONGBLOB
);

CREATE TABLE IF NOT EXISTS dashboards_query (
    id_dashboard INT,
    query_name VARCHAR(255),
    query TEXT,
    datasource VARCHAR(255)
);

CREATE TABLE IF NOT EXISTS dashboard_filter (
    id_dashboard INT,
    filter_element VARCHAR(255),
    filter_field VARCHAR(255)
);

CREATE TABLE IF NOT EXISTS dashboard_utenti_negozi (
    id_operatore INT,
    numcodice INT,
    magazzino VARCHAR(255)
);

CREATE TABLE IF NOT EXISTS daticentri (
    numcodice INT NOT NULL PRIMARY KEY,
    NomeCentro VARCHAR(255),
    nomedb VARCHAR(64)
);

-- Database di ogni centro
CREATE TABLE IF NOT EXISTS puntivendita (
    carScarKey INT,
    abilitato VARCHAR(2)
);

CREATE TABLE IF NOT EXISTS premi (
    id INT,
    target INT,
    visibile VARCHAR(2)
);
