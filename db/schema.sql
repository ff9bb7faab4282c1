-- SIDIK database: the tables, stored procedures and settings rows (mstbl) that the program reads.
-- Load into an empty database: mysql sidik < db/schema.sql

CREATE TABLE mstbl (
  TBCOD VARCHAR(10) NOT NULL,
  TBKEY VARCHAR(20) NOT NULL,
  TBTXT0 VARCHAR(100) NOT NULL DEFAULT '',
  TBTXT1 VARCHAR(255) NOT NULL DEFAULT '',
  PRIMARY KEY (TBCOD, TBKEY)
);

-- APP/OPD: the one OPD whose staff may use the program; API/MAIN: base URL of the REST API;
-- APP/UPDATE: the update feed; APP/LOKET: counter status (TBTXT0) and its announcement (TBTXT1).
INSERT INTO mstbl (TBCOD, TBKEY, TBTXT0, TBTXT1) VALUES
  ('APP', 'OPD', 'ID', '1'),
  ('API', 'MAIN', 'URL', 'http://127.0.0.1:8099/api/'),
  ('APP', 'UPDATE', 'URL', 'http://127.0.0.1:8099/update.xml'),
  ('APP', 'LOKET', 'BUKA', 'Loket buka pukul 08.00 - 15.00 WIB.');

CREATE TABLE app_log (
  log_id INT AUTO_INCREMENT PRIMARY KEY,
  tanggal DATETIME NOT NULL,
  user_id INT,
  event VARCHAR(50),
  ket_event VARCHAR(50),
  result VARCHAR(20),
  detail TEXT
);

-- Staff. The password (SHA-256, hex) is checked by the REST API's login.
CREATE TABLE pegawai (
  pegawai_id INT AUTO_INCREMENT PRIMARY KEY,
  nik VARCHAR(20) NOT NULL UNIQUE,
  password CHAR(64) NOT NULL,
  nama_lengkap VARCHAR(100) NOT NULL,
  jabatan VARCHAR(100) NOT NULL DEFAULT '',
  email VARCHAR(100) NOT NULL DEFAULT '',
  grup VARCHAR(2) NOT NULL DEFAULT '1',
  opd_id INT NOT NULL,
  opd_admin CHAR(1) NOT NULL DEFAULT '0'
);

-- Citizens who send applications through the public app; foto is a file kept by the REST API.
CREATE TABLE pemohon (
  pemohon_id INT AUTO_INCREMENT PRIMARY KEY,
  nik VARCHAR(20) NOT NULL,
  nama VARCHAR(100) NOT NULL,
  no_telp VARCHAR(20) NOT NULL DEFAULT '',
  rt VARCHAR(5) NOT NULL DEFAULT '',
  rw VARCHAR(5) NOT NULL DEFAULT '',
  kelurahan VARCHAR(50) NOT NULL DEFAULT '',
  kecamatan VARCHAR(50) NOT NULL DEFAULT '',
  foto VARCHAR(255)
);

-- The applicant's identity files (KTP, KK, ...), kept by the REST API.
CREATE TABLE identitas (
  identitas_id INT AUTO_INCREMENT PRIMARY KEY,
  pemohon_id INT NOT NULL,
  jenis VARCHAR(50) NOT NULL,
  nama_file VARCHAR(255) NOT NULL,
  ext VARCHAR(10) NOT NULL
);

CREATE TABLE mslayanan (
  layanan_id INT AUTO_INCREMENT PRIMARY KEY,
  nama_layanan VARCHAR(100) NOT NULL,
  syarat TEXT,
  flg CHAR(1) NOT NULL DEFAULT 'N',
  date_add DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  user_add INT,
  date_update DATETIME,
  user_update INT
);

CREATE TABLE mshasil (
  hasil_id INT AUTO_INCREMENT PRIMARY KEY,
  nama_hasil VARCHAR(100) NOT NULL,
  ket VARCHAR(255),
  flg CHAR(1) NOT NULL DEFAULT 'N'
);

CREATE TABLE pengajuan (
  pengajuan_id INT AUTO_INCREMENT PRIMARY KEY,
  pemohon_id INT NOT NULL,
  layanan_id INT NOT NULL,
  ket TEXT,
  tgl_buat DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP
);

-- Attachments of an application, kept by the REST API.
CREATE TABLE pengajuan_files (
  file_id INT AUTO_INCREMENT PRIMARY KEY,
  pengajuan_id INT NOT NULL,
  nama_file VARCHAR(255) NOT NULL,
  ext VARCHAR(10) NOT NULL
);

-- One process per application, keyed by the application's id, so proses_id = pengajuan_id.
-- flg: P in process, S done, B cancelled; file_hasil is the result file kept by the REST API.
CREATE TABLE proses (
  pengajuan_id INT PRIMARY KEY,
  pegawai_id INT NOT NULL,
  tgl_proses DATETIME NOT NULL,
  tgl_selesai DATETIME,
  flg CHAR(1) NOT NULL DEFAULT 'P',
  ket TEXT,
  file_hasil VARCHAR(255)
);

-- Chat between staff and the applicant of an application (the room is the pengajuan_id).
-- pengirim: the applicant's id followed by "1", or a staff user id followed by "2";
-- dibaca: 'N' while staff have not loaded an applicant's message.
CREATE TABLE chat (
  chat_id INT AUTO_INCREMENT PRIMARY KEY,
  pengajuan_id INT NOT NULL,
  pemohon_id INT NOT NULL,
  perihal VARCHAR(100) NOT NULL DEFAULT '',
  pengirim VARCHAR(20) NOT NULL,
  nama_pengirim VARCHAR(100) NOT NULL,
  pesan TEXT NOT NULL,
  tanggal DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  dari_pemohon CHAR(1) NOT NULL DEFAULT '0',
  dibaca CHAR(1) NOT NULL DEFAULT 'N'
);

DELIMITER //

CREATE PROCEDURE sp_info_pegawai(IN p_nik VARCHAR(20))
BEGIN
  SELECT pegawai_id, nik, nama_lengkap, jabatan, email, grup, opd_id, opd_admin
  FROM pegawai WHERE nik = p_nik;
END //

CREATE PROCEDURE sp_list_mslayanan()
BEGIN
  SELECT l.nama_layanan AS 'Jenis Layanan', l.syarat,
         DATE_FORMAT(l.date_add, '%d/%m/%Y %H:%i') AS 'Tanggal (Add)', a.nama_lengkap AS 'Pegawai (Add)',
         DATE_FORMAT(l.date_update, '%d/%m/%Y %H:%i') AS 'Tanggal (Update)', u.nama_lengkap AS 'Pegawai (Update)',
         l.flg, l.layanan_id
  FROM mslayanan l
  LEFT JOIN pegawai a ON a.pegawai_id = l.user_add
  LEFT JOIN pegawai u ON u.pegawai_id = l.user_update
  WHERE l.flg <> 'D'
  ORDER BY l.nama_layanan;
END //

-- Applications that nobody has taken into process yet, oldest first; jam_durasi is the waiting
-- time in hours and Durasi the same as text.
CREATE PROCEDURE sp_list_pengajuan_masuk()
BEGIN
  SELECT pg.pengajuan_id, pg.pemohon_id AS pengguna_id, pg.tgl_buat,
         TIMESTAMPDIFF(HOUR, pg.tgl_buat, NOW()) AS jam_durasi,
         DATE_FORMAT(pg.tgl_buat, '%d/%m/%Y %H:%i') AS 'Tanggal',
         l.nama_layanan AS 'Jenis Layanan', pm.nama AS 'Nama Pemohon', pm.nik AS 'N.I.K',
         pm.no_telp AS 'No. Telp', pg.ket AS 'Keterangan',
         CONCAT(TIMESTAMPDIFF(DAY, pg.tgl_buat, NOW()), ' hari ',
                MOD(TIMESTAMPDIFF(HOUR, pg.tgl_buat, NOW()), 24), ' jam') AS 'Durasi'
  FROM pengajuan pg
  JOIN pemohon pm ON pm.pemohon_id = pg.pemohon_id
  JOIN mslayanan l ON l.layanan_id = pg.layanan_id
  WHERE NOT EXISTS (SELECT 1 FROM proses pr WHERE pr.pengajuan_id = pg.pengajuan_id)
  ORDER BY pg.tgl_buat;
END //

CREATE PROCEDURE sp_list_pengajuan_files(IN p_pengajuan_id INT)
BEGIN
  SELECT nama_file, nama_file, ext FROM pengajuan_files
  WHERE pengajuan_id = p_pengajuan_id ORDER BY file_id;
END //

CREATE PROCEDURE sp_list_identitas(IN p_user_id INT)
BEGIN
  SELECT jenis, identitas_id, nama_file, ext FROM identitas
  WHERE pemohon_id = p_user_id ORDER BY identitas_id;
END //

-- The user's own processes that are still open (flg P).
CREATE PROCEDURE sp_list_proses(IN p_user_id INT)
BEGIN
  SELECT pr.pengajuan_id AS proses_id, pr.pengajuan_id, pg.pemohon_id AS pengguna_id,
         DATE_FORMAT(pr.tgl_proses, '%d/%m/%Y %H:%i') AS 'Tanggal Proses',
         l.nama_layanan AS 'Jenis Layanan', pm.nama AS 'Nama Pemohon', pm.nik AS 'N.I.K',
         pm.no_telp AS 'No. Telp', pm.rt AS 'RT', pm.rw AS 'RW/Ling', pm.kelurahan AS 'Kelurahan',
         pm.kecamatan AS 'Kecamantan', pg.ket AS ket_pengajuan
  FROM proses pr
  JOIN pengajuan pg ON pg.pengajuan_id = pr.pengajuan_id
  JOIN pemohon pm ON pm.pemohon_id = pg.pemohon_id
  JOIN mslayanan l ON l.layanan_id = pg.layanan_id
  WHERE pr.pegawai_id = p_user_id AND pr.flg = 'P'
  ORDER BY pr.tgl_proses;
END //

-- Finished processes (S done, B cancelled), newest first. p_kode '1' loads without a filter,
-- '2' only those finished in month p_bulan of year p_tahun. p_user_id 0 gives every operator's
-- processes, any other id only that user's. p_short 1 asks for the short list: the newest 500
-- rows; 0 gives them all.
CREATE PROCEDURE sp_list_riwayat_proses(IN p_kode CHAR(1), IN p_bulan INT, IN p_tahun INT,
                                        IN p_short TINYINT, IN p_user_id INT)
BEGIN
  DECLARE v_max INT DEFAULT IF(p_short = 1, 500, 2147483647);
  SELECT pr.pengajuan_id AS proses_id, pr.pengajuan_id, pg.pemohon_id AS pengguna_id,
         DATE_FORMAT(pr.tgl_selesai, '%d/%m/%Y %H:%i') AS 'Tanggal Selesai',
         l.nama_layanan AS 'Jenis Layanan', pm.nama AS 'Nama Pemohon', pm.nik AS 'N.I.K',
         pm.no_telp AS 'No. Telp', pm.rt AS 'RT', pm.rw AS 'RW/Ling', pm.kelurahan AS 'Kelurahan',
         pm.kecamatan AS 'Kecamantan',
         IF(pr.flg = 'S', 'SELESAI DIPROSES', 'DIBATALKAN') AS 'Status',
         IFNULL(pr.ket, '') AS 'Keterangan', pg.ket AS ket_pengajuan, pw.nama_lengkap AS 'Diproses Oleh'
  FROM proses pr
  JOIN pengajuan pg ON pg.pengajuan_id = pr.pengajuan_id
  JOIN pemohon pm ON pm.pemohon_id = pg.pemohon_id
  JOIN mslayanan l ON l.layanan_id = pg.layanan_id
  JOIN pegawai pw ON pw.pegawai_id = pr.pegawai_id
  WHERE pr.flg IN ('S', 'B')
    AND (p_user_id = 0 OR pr.pegawai_id = p_user_id)
    AND (p_kode <> '2' OR (MONTH(pr.tgl_selesai) = p_bulan AND YEAR(pr.tgl_selesai) = p_tahun))
  ORDER BY pr.tgl_selesai DESC
  LIMIT v_max;
END //

-- Per employee of the OPD: processes open, done and cancelled; p_kode '2' counts only those
-- taken in month p_bulan of year p_tahun.
CREATE PROCEDURE sp_rekap_proses_pegawai(IN p_kode CHAR(1), IN p_bulan INT, IN p_tahun INT, IN p_opd_id INT)
BEGIN
  SELECT pw.pegawai_id, pw.nama_lengkap AS 'Nama Pegawai', pw.jabatan AS 'Jabatan',
         COUNT(CASE WHEN pr.flg = 'P' THEN 1 END) AS 'Diproses',
         COUNT(CASE WHEN pr.flg = 'S' THEN 1 END) AS 'Selesai',
         COUNT(CASE WHEN pr.flg = 'B' THEN 1 END) AS 'Dibatalkan',
         COUNT(pr.pengajuan_id) AS 'Total'
  FROM pegawai pw
  LEFT JOIN proses pr ON pr.pegawai_id = pw.pegawai_id
       AND (p_kode <> '2' OR (MONTH(pr.tgl_proses) = p_bulan AND YEAR(pr.tgl_proses) = p_tahun))
  WHERE pw.opd_id = p_opd_id
  GROUP BY pw.pegawai_id, pw.nama_lengkap, pw.jabatan
  ORDER BY pw.nama_lengkap;
END //

-- Applications the user processes or processed, with their chat state: flg_chat 'N' while the
-- applicant has written something that staff have not loaded yet.
CREATE PROCEDURE sp_list_chat(IN p_user_id INT)
BEGIN
  SELECT pr.pengajuan_id, pm.nik, pg.pemohon_id, pg.ket AS ket_pengajuan, pr.flg AS flg_proses,
         IF(EXISTS (SELECT 1 FROM chat c WHERE c.pengajuan_id = pr.pengajuan_id
                    AND c.dari_pemohon = '1' AND c.dibaca = 'N'), 'N', 'Y') AS flg_chat,
         DATE_FORMAT(pr.tgl_selesai, '%d/%m/%Y %H:%i') AS tanggal_selesai, pr.ket AS ket_proses,
         l.nama_layanan AS 'Jenis Layanan', pm.nama AS 'Nama Pemohon', pm.no_telp AS 'No. Telp',
         pm.rt AS 'RT', pm.rw AS 'RW/Ling', pm.kelurahan AS 'Kelurahan', pm.kecamatan AS 'Kecamantan',
         CASE pr.flg WHEN 'P' THEN 'DIPROSES' WHEN 'S' THEN 'SELESAI DIPROSES' ELSE 'DIBATALKAN' END AS 'Status',
         DATE_FORMAT((SELECT MAX(c.tanggal) FROM chat c WHERE c.pengajuan_id = pr.pengajuan_id), '%d/%m/%Y %H:%i') AS 'Pesan Terakhir'
  FROM proses pr
  JOIN pengajuan pg ON pg.pengajuan_id = pr.pengajuan_id
  JOIN pemohon pm ON pm.pemohon_id = pg.pemohon_id
  JOIN mslayanan l ON l.layanan_id = pg.layanan_id
  WHERE pr.pegawai_id = p_user_id
  ORDER BY flg_chat, pr.tgl_proses DESC;
END //

DELIMITER ;
