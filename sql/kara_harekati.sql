-- The game's database: the tables and columns its queries use. Loading it again keeps the rows
-- already there.
CREATE DATABASE IF NOT EXISTS kara_harekati CHARACTER SET utf8mb4 COLLATE utf8mb4_unicode_ci;
USE kara_harekati;

CREATE TABLE IF NOT EXISTS kullanici (
  kullanici_id INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  cihaz_id VARCHAR(255) NOT NULL,
  ad VARCHAR(100) NOT NULL DEFAULT '',
  soyad VARCHAR(100) NOT NULL DEFAULT '',
  yas INT NOT NULL DEFAULT 0,
  tel_no VARCHAR(30) NOT NULL DEFAULT '',
  ulke_id INT NOT NULL DEFAULT 1,
  sehir_id INT NOT NULL DEFAULT 1,
  rutbe_id INT NOT NULL DEFAULT 1,
  level INT NOT NULL DEFAULT 1,
  exp INT NOT NULL DEFAULT 0,
  puan INT NOT NULL DEFAULT 0,
  online_durumu INT NOT NULL DEFAULT 0,
  KEY (cihaz_id)
);

CREATE TABLE IF NOT EXISTS rutbeler (
  rutbe_id INT NOT NULL PRIMARY KEY,
  rutbe_adi VARCHAR(50) NOT NULL
);

CREATE TABLE IF NOT EXISTS kupon (
  kupon_no INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  kupon_kodu VARCHAR(50) NOT NULL,
  adet INT NOT NULL DEFAULT 0,
  verilecek_puan INT NOT NULL DEFAULT 0,
  verilecek_exp INT NOT NULL DEFAULT 0
);

CREATE TABLE IF NOT EXISTS kupon_gecmisi (
  kupon_no INT NOT NULL,
  kullanici_id INT NOT NULL
);

CREATE TABLE IF NOT EXISTS ulkeler (
  ulke_id INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  ulke_adi VARCHAR(100) NOT NULL
);

CREATE TABLE IF NOT EXISTS sehirler (
  sehir_id INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  sehir_adi VARCHAR(100) NOT NULL
);

INSERT IGNORE INTO rutbeler (rutbe_id, rutbe_adi) VALUES
  (1, 'Er'), (2, 'Onbaşı'), (3, 'Çavuş'), (4, 'Üstçavuş'), (5, 'Başçavuş'),
  (6, 'Kıdemli Başçavuş'), (7, 'Astsubay Çavuş'), (8, 'Astsubay Üstçavuş'),
  (9, 'Astsubay Başçavuş'), (10, 'Astsubay Kıdemli Başçavuş'), (11, 'Asteğmen'),
  (12, 'Teğmen'), (13, 'Üsteğmen'), (14, 'Yüzbaşı'), (15, 'Binbaşı'), (16, 'Yarbay'),
  (17, 'Albay'), (18, 'Tuğgeneral'), (19, 'Tümgeneral'), (20, 'Korgeneral'),
  (21, 'Orgeneral'), (22, 'Mareşal');

-- The city list shows only for the first country, so its cities are the ones listed.
INSERT IGNORE INTO ulkeler (ulke_id, ulke_adi) VALUES
  (1, 'Türkiye'), (2, 'Azerbaycan'), (3, 'Almanya'), (4, 'Diğer');

INSERT IGNORE INTO sehirler (sehir_id, sehir_adi) VALUES
  (1, 'Adana'), (2, 'Adıyaman'), (3, 'Afyonkarahisar'), (4, 'Ağrı'), (5, 'Amasya'),
  (6, 'Ankara'), (7, 'Antalya');
