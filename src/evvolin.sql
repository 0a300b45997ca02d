-- The EVVOLIN database (SQLite through the SQL Server Compact stand-in). Form1 makes the empty
-- database from this file at its first start, when evvolin.db does not exist yet.
-- bilgi holds one settings row: its key tek always takes 1, so a second INSERT fails (25016).
CREATE TABLE bilgi (tek INT NOT NULL DEFAULT 1 PRIMARY KEY, sirket NVARCHAR(100), sure INT, sayi INT, katsayi FLOAT);
CREATE TABLE kartlar (kartno BIGINT NOT NULL PRIMARY KEY, ad NVARCHAR(50), soyad NVARCHAR(50), sicil NVARCHAR(20), bolum NVARCHAR(50),
  saat_ucret FLOAT, tarih1 DATETIME, tarih2 DATETIME, kapasite_kont INT, kart_grup INT);
CREATE TABLE kart_hareket (kartno BIGINT, tarih DATETIME, ad NVARCHAR(50), soyad NVARCHAR(50), sicil NVARCHAR(20), bolum NVARCHAR(50),
  saat_ucret FLOAT, kart_grup INT, term_id INT, reader_id INT, reader_tanim NVARCHAR(50));
CREATE TABLE reader (r_termid INT NOT NULL, r_id INT NOT NULL, fonk NVARCHAR(20), kapi_no INT, gir_cik INT, PRIMARY KEY (r_termid, r_id));
CREATE TABLE kapi (kapi INT NOT NULL PRIMARY KEY, tanim NVARCHAR(50), giris_id INT, giris_rd INT, cikis_id INT, cikis_rd INT);
CREATE TABLE bolum (bolum NVARCHAR(50) NOT NULL PRIMARY KEY);
CREATE TABLE terminal (term_id INT NOT NULL PRIMARY KEY, tanim NVARCHAR(50), ip NVARCHAR(50));
CREATE TABLE kart_grup (kart_grup INT NOT NULL PRIMARY KEY, tanim NVARCHAR(50));
CREATE TABLE terminal_grup (term_id INT, kart_grup INT);
CREATE TABLE kart_grup_detay (kart_grup INT, term_id INT);
CREATE TABLE kullanici (kullanici NVARCHAR(20) NOT NULL PRIMARY KEY, sifre NVARCHAR(20), sistemler NVARCHAR(10));
INSERT INTO kullanici (kullanici, sifre, sistemler) VALUES ('admin', '1234', '1111111111');
