-- Sample data for trying SIDIK (password of every staff user: sidik123).
INSERT INTO pegawai (pegawai_id, nik, password, nama_lengkap, jabatan, email, grup, opd_id, opd_admin) VALUES
  (1, '1111', SHA2('sidik123', 256), 'Siti Admin', 'Kepala Seksi', 'siti@example.org', '1', 1, '1'),
  (2, '2222', SHA2('sidik123', 256), 'Andi Operator', 'Staf Pelayanan', 'andi@example.org', '2', 1, '0'),
  (3, '3333', SHA2('sidik123', 256), 'Budi Operator', 'Staf Pelayanan', 'budi@example.org', '2', 1, '0'),
  (4, '4444', SHA2('sidik123', 256), 'Dewi Lain', 'Staf', 'dewi@example.org', '2', 2, '0');

INSERT INTO pemohon (pemohon_id, nik, nama, no_telp, rt, rw, kelurahan, kecamatan, foto) VALUES
  (1, '7101010101800001', 'Rahmat Hidayat', '081234567801', '003', '05', 'Tumobui', 'Kotamobagu Timur', 'foto.png'),
  (2, '7101010101850002', 'Nur Aisyah', '081234567802', '001', '02', 'Motoboi Kecil', 'Kotamobagu Selatan', 'foto.png'),
  (3, '7101010101900003', 'Yusuf Mokoginta', '081234567803', '002', '01', 'Gogagoman', 'Kotamobagu Barat', NULL);

INSERT INTO identitas (pemohon_id, jenis, nama_file, ext) VALUES
  (1, 'KTP', 'ktp.png', 'png'), (1, 'Kartu Keluarga', 'kk.pdf', 'pdf'),
  (2, 'KTP', 'ktp.png', 'png'), (3, 'KTP', 'ktp.png', 'png');

INSERT INTO mslayanan (layanan_id, nama_layanan, syarat, flg, user_add) VALUES
  (1, 'Surat Keterangan Usaha', 'KTP, Kartu Keluarga', 'N', 1),
  (2, 'Surat Keterangan Domisili', 'KTP, Surat Pengantar RT', 'N', 1),
  (3, 'Izin Keramaian', 'KTP, Surat Permohonan', 'N', 1);

INSERT INTO mshasil (nama_hasil, ket, flg) VALUES
  ('Surat Keterangan', 'Dokumen PDF bertanda tangan', 'N'),
  ('Surat Izin', NULL, 'N'),
  ('Formulir Lama', 'Tidak dipakai lagi', 'D');

INSERT INTO pengajuan (pengajuan_id, pemohon_id, layanan_id, ket, tgl_buat) VALUES
  (1, 1, 1, 'Untuk pengajuan kredit usaha', NOW() - INTERVAL 30 HOUR),
  (2, 2, 2, 'Pindah alamat', NOW() - INTERVAL 3 HOUR),
  (3, 3, 3, 'Acara pernikahan', NOW() - INTERVAL 2 DAY),
  (4, 1, 2, 'Keperluan sekolah anak', NOW() - INTERVAL 5 DAY),
  (5, 2, 1, 'Usaha warung', NOW() - INTERVAL 6 DAY);

INSERT INTO pengajuan_files (pengajuan_id, nama_file, ext) VALUES
  (1, 'surat-permohonan.pdf', 'pdf'), (1, 'foto-usaha.png', 'png'),
  (2, 'surat-pengantar.pdf', 'pdf'), (3, 'surat-permohonan.pdf', 'pdf'),
  (4, 'surat-pengantar.pdf', 'pdf'), (5, 'surat-permohonan.pdf', 'pdf');

INSERT INTO proses (pengajuan_id, pegawai_id, tgl_proses, tgl_selesai, flg, ket) VALUES
  (3, 2, NOW() - INTERVAL 1 DAY, NULL, 'P', NULL),
  (4, 2, NOW() - INTERVAL 4 DAY, NOW() - INTERVAL 3 DAY, 'S', 'Surat sudah dapat diambil'),
  (5, 3, NOW() - INTERVAL 5 DAY, NOW() - INTERVAL 4 DAY, 'B', 'Persyaratan tidak lengkap');

INSERT INTO chat (pengajuan_id, pemohon_id, perihal, pengirim, nama_pengirim, pesan, tanggal, dari_pemohon, dibaca) VALUES
  (3, 3, 'Izin Keramaian', '31', 'Yusuf Mokoginta', 'Selamat siang, bagaimana status izin saya?', NOW() - INTERVAL 20 HOUR, '1', 'N'),
  (4, 1, 'Surat Keterangan Domisili', '11', 'Rahmat Hidayat', 'Apakah surat sudah jadi?', NOW() - INTERVAL 4 DAY, '1', 'Y'),
  (4, 1, 'Surat Keterangan Domisili', '22', 'Andi Operator', 'Sudah, silakan diambil di loket.', NOW() - INTERVAL 3 DAY, '0', 'Y');
