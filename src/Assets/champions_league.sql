-- The database that DBHelper copies from the assets and queries; the build makes
-- champions_league.sqlite from this file with sqlite3. A sample of the results.
CREATE TABLE squadre (id_squadra INTEGER PRIMARY KEY, nome TEXT);
-- num: the winner's nth title
CREATE TABLE edizioni (id_edizione INTEGER PRIMARY KEY, da_anno INTEGER, a_anno INTEGER, num INTEGER, id_vincitore INTEGER);
CREATE TABLE turni (id INTEGER PRIMARY KEY, id_edizione INTEGER, ds_turno TEXT, formula TEXT, ordinamento INTEGER, id_gironi INTEGER);
-- c: home, f: away
CREATE TABLE risultati (id INTEGER PRIMARY KEY, id_turno INTEGER, id_squadra_c INTEGER, id_squadra_f INTEGER, punteggio_c INTEGER, punteggio_f INTEGER);
-- id_turno holds a round's id_gironi
CREATE TABLE classifiche_gironi (id_turno INTEGER, id_squadra INTEGER, pti INTEGER, v INTEGER, n INTEGER, p INTEGER, gf INTEGER, gs INTEGER);
CREATE VIEW v_risultati AS
SELECT e.id_edizione, e.da_anno, e.a_anno, r.id_turno, sc.nome AS sc, sf.nome AS sf, r.punteggio_c, r.punteggio_f,
	r.punteggio_c || '-' || r.punteggio_f AS risultato
FROM risultati r
JOIN turni t ON t.id = r.id_turno
JOIN edizioni e ON e.id_edizione = t.id_edizione
JOIN squadre sc ON sc.id_squadra = r.id_squadra_c
JOIN squadre sf ON sf.id_squadra = r.id_squadra_f;

INSERT INTO squadre VALUES (1, 'Real Madrid'), (2, 'Partizan'), (3, 'Milan'), (4, 'Stade de Reims'), (5, 'Barcelona'),
	(6, 'APOEL'), (7, 'Paris Saint-Germain'), (8, 'Ajax'), (9, 'Juventus');
INSERT INTO edizioni VALUES (1, 1955, 1956, 1, 1), (3, 1957, 1958, 3, 1), (60, 2014, 2015, 5, 5);
INSERT INTO turni VALUES (1, 1, 'Quarti di finale', 'A/R', 1, NULL), (2, 1, 'Semifinali', 'A/R', 2, NULL),
	(3, 1, 'Finale', 'Gara unica', 3, NULL), (4, 3, 'Finale', 'Gara unica', 1, NULL),
	(5, 60, 'Classifica', 'Girone F', 1, 16), (6, 60, 'Finale', 'Gara unica', 2, NULL);
INSERT INTO risultati VALUES (1, 1, 1, 2, 4, 0), (2, 1, 2, 1, 3, 0), (3, 2, 1, 3, 4, 2), (4, 2, 3, 1, 2, 1), (5, 3, 1, 4, 4, 3),
	(6, 4, 1, 3, 3, 2),
	(7, 5, 5, 6, 1, 0), (8, 5, 7, 8, 1, 1), (9, 5, 7, 5, 3, 2), (10, 5, 6, 8, 1, 1), (11, 5, 8, 5, 0, 2), (12, 5, 6, 7, 0, 1),
	(13, 5, 5, 8, 3, 1), (14, 5, 7, 6, 1, 0), (15, 5, 6, 5, 0, 4), (16, 5, 8, 7, 1, 3), (17, 5, 5, 7, 3, 1), (18, 5, 8, 6, 4, 0),
	(19, 6, 9, 5, 1, 3);
INSERT INTO classifiche_gironi VALUES (16, 5, 15, 5, 0, 1, 15, 5), (16, 7, 13, 4, 1, 1, 10, 7), (16, 8, 5, 1, 2, 3, 8, 10),
	(16, 6, 1, 0, 1, 5, 1, 12);
