-- EvnoNor database: sales and management reports (S10S_ of the sales screens and of BillBaoCao), the
-- time-of-day helper they share and the sales-warning flag, MariaDB dialect.
-- Parameters are the code's T-SQL names with "@" replaced by "p_", declared in the order of the
-- call sites; the data layer passes NULL for a parameter the caller leaves out. An empty or NULL
-- filter means "all". Names follow @lang: 'v' / 'vi' (or none) Vietnamese (_V), anything else
-- English (_E, falling back to _V when empty). Dates come as text ('yyyy-MM-dd' or
-- 'yyyy-MM-dd HH:mm:ss'); a date range covers whole days.
--
-- Sales are the paid bills S04T_HOADONBAN_INFO / _ITEM, cancelled ones (Huy) left out, dated by
-- NgayHT. A bill's TienHang is the sum of its lines' ThanhTien (after line discounts); its discount
-- (TienCK), service fee (TienPhiPhucVu) and tax (TienThue) are shared over its lines in proportion
-- to ThanhTien when a report shows lines. Line reports show goods sold, so their TongTien is
-- ThanhTien - bill discount share + tax share (the service fee is not part of it). Lines with MaHang
-- 'TienGio' / 'TienGio2' are the hourly charge (SoLuong = hours). Returned dishes
-- (S04T_PhieuTraHangKH_*) are already taken off the bill lines by the cashier; only S10S_BC_TraMon
-- reads them.

SET NAMES utf8mb4;

DELIMITER $$

-- 1 when p_TimKiemTheoGio is off, or when the time of day of p_Ngay lies between p_GioTu:p_PhutTu
-- and p_GioDen:p_PhutDen (both ends included; a window past midnight wraps).
DROP FUNCTION IF EXISTS S10F_TrongKhungGio $$
CREATE FUNCTION S10F_TrongKhungGio(p_Ngay DATETIME, p_TimKiemTheoGio BIGINT, p_GioTu INT, p_PhutTu INT,
    p_GioDen INT, p_PhutDen INT)
RETURNS TINYINT(1)
DETERMINISTIC
NO SQL
BEGIN
    DECLARE t INT;
    DECLARE tTu INT DEFAULT IFNULL(p_GioTu, 0) * 60 + IFNULL(p_PhutTu, 0);
    DECLARE tDen INT DEFAULT IFNULL(p_GioDen, 23) * 60 + IFNULL(p_PhutDen, 59);
    IF IFNULL(p_TimKiemTheoGio, 0) = 0 THEN
        RETURN 1;
    END IF;
    IF p_Ngay IS NULL THEN
        RETURN 0;
    END IF;
    SET t = HOUR(p_Ngay) * 60 + MINUTE(p_Ngay);
    IF tTu <= tDen THEN
        RETURN t BETWEEN tTu AND tDen;
    END IF;
    RETURN t >= tTu OR t <= tDen;
END $$

-- Shared by the line reports: fills the temporary table tmp_S10_DongBan with one row per line of
-- the paid bills of the period (customer, cashier and time-of-day filters on the bill; warehouse
-- and item filters on the line), with the names of item, group, parent group, customer, customer
-- group and area, and the line's share of the bill discount (CKHoaDon), service fee (PhiPhucVu)
-- and tax (ThueGTGT). The shares are taken over all lines of the bill, whatever the line filters.
DROP PROCEDURE IF EXISTS S10S_BC_LayDongBan $$
CREATE PROCEDURE S10S_BC_LayDongBan(IN p_TuNgay VARCHAR(500), IN p_DenNgay VARCHAR(500), IN p_MaKH VARCHAR(500),
    IN p_MaKho VARCHAR(500), IN p_MaHang VARCHAR(500), IN p_NVLapPhieu VARCHAR(500), IN p_TimKiemTheoGio BIGINT,
    IN p_GioTu INT, IN p_PhutTu INT, IN p_GioDen INT, IN p_PhutDen INT, IN p_lang VARCHAR(500))
BEGIN
    DECLARE vi TINYINT(1) DEFAULT IFNULL(p_lang, '') IN ('', 'v', 'vi');
    DECLARE dTu DATE DEFAULT IFNULL(CAST(NULLIF(p_TuNgay, '') AS DATE), '1900-01-01');
    DECLARE dDen DATE DEFAULT IFNULL(CAST(NULLIF(p_DenNgay, '') AS DATE), '9999-12-30');
    DROP TEMPORARY TABLE IF EXISTS tmp_S10_DongBan;
    CREATE TEMPORARY TABLE tmp_S10_DongBan AS
    SELECT x.LineID, x.ID1, x.ID2, x.NgayHT, x.MaKH,
           IF(vi, kh.TenKH_V, IFNULL(NULLIF(kh.TenKH_E, ''), kh.TenKH_V)) AS TenKH,
           IFNULL(kh.NhomKH, '') AS NhomKH,
           IF(vi, nk.TenNhom_V, IFNULL(NULLIF(nk.TenNhom_E, ''), nk.TenNhom_V)) AS TenNhomKH,
           x.MaKV, IF(vi, kv.TenKV_V, IFNULL(NULLIF(kv.TenKV_E, ''), kv.TenKV_V)) AS TenKV, x.MaBan, x.MaNVLap,
           x.MaHang,
           IFNULL(NULLIF(IF(vi, hh.TenHang_V, IFNULL(NULLIF(hh.TenHang_E, ''), hh.TenHang_V)), ''),
                  IFNULL(NULLIF(x.TenHangDong, ''), x.MaHang)) AS TenHang,
           hh.DVT, IFNULL(hh.NhomHang, '') AS NhomHang,
           IF(vi, nh.TenNhom_V, IFNULL(NULLIF(nh.TenNhom_E, ''), nh.TenNhom_V)) AS TenNhom,
           IFNULL(nh.MaNhomCha, '') AS MaNhomCha,
           IF(vi, nc.TenNhomCha_V, IFNULL(NULLIF(nc.TenNhomCha_E, ''), nc.TenNhomCha_V)) AS TenNhomCha,
           x.SoLuong, x.GiaBan, x.DoanhThu, x.ChietKhau, x.ChietKhau2, x.ThanhTien, x.TienVon,
           ROUND(IFNULL(x.TienCKBill * x.ThanhTien / x.TongDong, 0), 4) AS CKHoaDon,
           ROUND(IFNULL(x.TienPVBill * x.ThanhTien / x.TongDong, 0), 4) AS PhiPhucVu,
           ROUND(IFNULL(x.TienThueBill * x.ThanhTien / x.TongDong, 0), 4) AS ThueGTGT,
           x.ThanhTien - ROUND(IFNULL(x.TienCKBill * x.ThanhTien / x.TongDong, 0), 4) + ROUND(IFNULL(x.TienThueBill * x.ThanhTien / x.TongDong, 0), 4) AS TongTien
    FROM (SELECT i.ID AS LineID, h.ID1, h.ID2, h.NgayHT, h.MaKH, h.MaKV, h.MaBan, h.MaNVLap, i.MaHang, i.MaKho,
                 i.TenHang AS TenHangDong,
                 IFNULL(i.SoLuong, 0) AS SoLuong, IFNULL(i.GiaBan, 0) AS GiaBan, IFNULL(i.TienHang, 0) AS DoanhThu,
                 IFNULL(i.TienCK, 0) AS ChietKhau, IFNULL(i.TienCK2, 0) AS ChietKhau2,
                 IFNULL(i.ThanhTien, 0) AS ThanhTien,
                 CAST(IFNULL(i.SoLuong, 0) * IFNULL(i.GiaVon, 0) AS DECIMAL(18,4)) AS TienVon,
                 IFNULL(h.TienCK, 0) AS TienCKBill, IFNULL(h.TienPhiPhucVu, 0) AS TienPVBill,
                 IFNULL(h.TienThue, 0) AS TienThueBill,
                 NULLIF(SUM(IFNULL(i.ThanhTien, 0)) OVER (PARTITION BY h.ID1), 0) AS TongDong
          FROM S04T_HOADONBAN_INFO h
          JOIN S04T_HOADONBAN_ITEM i ON i.ID1 = h.ID1 AND IFNULL(i.Huy, 0) = 0
          WHERE IFNULL(h.Huy, 0) = 0
            AND h.NgayHT >= dTu AND h.NgayHT < dDen + INTERVAL 1 DAY
            AND (IFNULL(p_MaKH, '') = '' OR h.MaKH = p_MaKH)
            AND (IFNULL(p_NVLapPhieu, '') = '' OR h.MaNVLap = p_NVLapPhieu)
            AND S10F_TrongKhungGio(h.NgayHT, p_TimKiemTheoGio, p_GioTu, p_PhutTu, p_GioDen, p_PhutDen) = 1) x
    LEFT JOIN S00T_HangHoa hh ON hh.MaHang = x.MaHang
    LEFT JOIN S00T_NhomHang nh ON nh.MaNhom = hh.NhomHang
    LEFT JOIN S00T_NhomHangCha nc ON nc.MaNhomCha = nh.MaNhomCha
    LEFT JOIN S00T_KhachHang kh ON kh.MaKH = x.MaKH
    LEFT JOIN S00T_NhomKH nk ON nk.MaNhom = kh.NhomKH
    LEFT JOIN S00T_KhuVuc kv ON kv.MaKV = x.MaKV
    WHERE (IFNULL(p_MaKho, '') = '' OR x.MaKho = p_MaKho)
      AND (IFNULL(p_MaHang, '') = '' OR x.MaHang = p_MaHang);
END $$

-- ---------------------------------------------------------------------------------------------
-- Sales per item
-- ---------------------------------------------------------------------------------------------

-- Items sold with their cost (SoLuong x GiaVon of the lines), grouped by item group (NhomHang,
-- TenNHom as the screen spells it). TienCKBan = share of the bill discounts.
DROP PROCEDURE IF EXISTS S10S_BC_ChiTietHangBanCoGiaVon $$
CREATE PROCEDURE S10S_BC_ChiTietHangBanCoGiaVon(IN p_TuNgay VARCHAR(500), IN p_DenNgay VARCHAR(500),
    IN p_MaKH VARCHAR(500), IN p_MaKho VARCHAR(500), IN p_MaHang VARCHAR(500), IN p_lang VARCHAR(500),
    IN p_NVLapPhieu VARCHAR(500), IN p_TimKiemTheoGio BIGINT, IN p_GioTu INT, IN p_PhutTu INT, IN p_GioDen INT,
    IN p_PhutDen INT)
BEGIN
    CALL S10S_BC_LayDongBan(p_TuNgay, p_DenNgay, p_MaKH, p_MaKho, p_MaHang, p_NVLapPhieu, p_TimKiemTheoGio,
                            p_GioTu, p_PhutTu, p_GioDen, p_PhutDen, p_lang);
    SELECT NhomHang, MAX(TenNhom) AS TenNHom, MaHang, MAX(TenHang) AS TenHang, MAX(DVT) AS DVT,
           SUM(SoLuong) AS SoLuong, ROUND(SUM(TienVon) / NULLIF(SUM(SoLuong), 0), 4) AS GiaVon,
           SUM(TienVon) AS TienVon, SUM(DoanhThu) AS DoanhThu, SUM(ChietKhau) AS ChietKhau,
           SUM(ChietKhau2) AS ChietKhau2, SUM(CKHoaDon) AS TienCKBan, SUM(ThueGTGT) AS ThueGTGT,
           SUM(TongTien) AS TongTien
    FROM tmp_S10_DongBan
    GROUP BY NhomHang, MaHang
    ORDER BY NhomHang, MaHang;
    DROP TEMPORARY TABLE IF EXISTS tmp_S10_DongBan;
END $$

-- Items sold grouped by parent group and group (BillBaoCao.S10F_BCChiTietHangBanTheoNhomHang); the
-- screen hides the first four columns and labels its group rows from TenNhomCha / TenNhom.
DROP PROCEDURE IF EXISTS S10S_BCChiTietHangBanTheoNhomHang $$
CREATE PROCEDURE S10S_BCChiTietHangBanTheoNhomHang(IN p_MaKH VARCHAR(500), IN p_MaKho VARCHAR(500),
    IN p_MaHang VARCHAR(500), IN p_TuNgay VARCHAR(500), IN p_DenNgay VARCHAR(500), IN p_NVLapPhieu VARCHAR(500),
    IN p_TimKiemTheoGio BIGINT, IN p_GioTu INT, IN p_GioDen INT, IN p_PhutTu INT, IN p_PhutDen INT,
    IN p_lang VARCHAR(500))
BEGIN
    CALL S10S_BC_LayDongBan(p_TuNgay, p_DenNgay, p_MaKH, p_MaKho, p_MaHang, p_NVLapPhieu, p_TimKiemTheoGio,
                            p_GioTu, p_PhutTu, p_GioDen, p_PhutDen, p_lang);
    SELECT MaNhomCha, MAX(TenNhomCha) AS TenNhomCha, NhomHang, MAX(TenNhom) AS TenNhom,
           MaHang, MAX(TenHang) AS TenHang, MAX(DVT) AS DVT,
           SUM(SoLuong) AS SoLuong, SUM(DoanhThu) AS DoanhThu, SUM(ChietKhau) AS ChietKhau,
           SUM(ChietKhau2) AS ChietKhau2, SUM(CKHoaDon) AS TienCKBan, SUM(ThueGTGT) AS ThueGTGT,
           SUM(TongTien) AS TongTien
    FROM tmp_S10_DongBan
    GROUP BY MaNhomCha, NhomHang, MaHang
    ORDER BY MaNhomCha, NhomHang, MaHang;
    DROP TEMPORARY TABLE IF EXISTS tmp_S10_DongBan;
END $$

-- Gross margin per item (BillBaoCao.S10F_BC_ChiTietBanHangPTLaiLo): DoanhThu = the lines' amount
-- after line and bill discounts, without tax; TienVon = SoLuong x GiaVon; LaiGop = DoanhThu - TienVon.
DROP PROCEDURE IF EXISTS S10S_BC_ChiTietBanHangPTLaiLo $$
CREATE PROCEDURE S10S_BC_ChiTietBanHangPTLaiLo(IN p_MaKH VARCHAR(500), IN p_MaKho VARCHAR(500),
    IN p_MaHang VARCHAR(500), IN p_NVLapPhieu VARCHAR(500), IN p_TimKiemTheoGio BIGINT, IN p_GioTu INT,
    IN p_PhutTu INT, IN p_GioDen INT, IN p_PhutDen INT, IN p_TuNgay VARCHAR(500), IN p_DenNgay VARCHAR(500),
    IN p_lang VARCHAR(500))
BEGIN
    CALL S10S_BC_LayDongBan(p_TuNgay, p_DenNgay, p_MaKH, p_MaKho, p_MaHang, p_NVLapPhieu, p_TimKiemTheoGio,
                            p_GioTu, p_PhutTu, p_GioDen, p_PhutDen, p_lang);
    SELECT MaHang, MAX(TenHang) AS TenHang, MAX(DVT) AS DVT, SUM(SoLuong) AS SoLuong,
           SUM(ThanhTien - CKHoaDon) AS DoanhThu, SUM(TienVon) AS TienVon,
           SUM(ThanhTien - CKHoaDon) - SUM(TienVon) AS LaiGop
    FROM tmp_S10_DongBan
    GROUP BY MaHang
    ORDER BY MaHang;
    DROP TEMPORARY TABLE IF EXISTS tmp_S10_DongBan;
END $$

-- Items sold per area (the screen hides MaKV, TenKV and labels its group rows from TenKV):
-- ThanhTien = quantity x price, CK / CKTienHang = the line discounts, CKHoaDon / TienThue = shares of
-- the bill discount and tax, Total = what the goods came to.
DROP PROCEDURE IF EXISTS S10S_BC_ChiTietHangBanTheoKhuVuc $$
CREATE PROCEDURE S10S_BC_ChiTietHangBanTheoKhuVuc(IN p_TuNgay VARCHAR(500), IN p_DenNgay VARCHAR(500),
    IN p_MaHang VARCHAR(500), IN p_lang VARCHAR(500), IN p_NVLapPhieu VARCHAR(500), IN p_TimKiemTheoGio BIGINT,
    IN p_GioTu INT, IN p_PhutTu INT, IN p_GioDen INT, IN p_PhutDen INT)
BEGIN
    CALL S10S_BC_LayDongBan(p_TuNgay, p_DenNgay, NULL, NULL, p_MaHang, p_NVLapPhieu, p_TimKiemTheoGio,
                            p_GioTu, p_PhutTu, p_GioDen, p_PhutDen, p_lang);
    SELECT IFNULL(MaKV, '') AS MaKV, MAX(TenKV) AS TenKV, MaHang, MAX(TenHang) AS TenHang, MAX(DVT) AS DVT,
           SUM(SoLuong) AS SoLuong, SUM(DoanhThu) AS ThanhTien, SUM(ChietKhau) AS CK, SUM(ChietKhau2) AS CKTienHang,
           SUM(CKHoaDon) AS CKHoaDon, SUM(ThueGTGT) AS TienThue, SUM(TongTien) AS Total
    FROM tmp_S10_DongBan
    GROUP BY IFNULL(MaKV, ''), MaHang
    ORDER BY IFNULL(MaKV, ''), MaHang;
    DROP TEMPORARY TABLE IF EXISTS tmp_S10_DongBan;
END $$

-- Items sold per customer group and customer (the screen hides NhomKH, TenNhom, MaKH, TenKH);
-- p_MaNhom filters the customer group.
DROP PROCEDURE IF EXISTS S10S_BC_BanHangNhomTheoKH $$
CREATE PROCEDURE S10S_BC_BanHangNhomTheoKH(IN p_TuNgay VARCHAR(500), IN p_DenNgay VARCHAR(500),
    IN p_MaKH VARCHAR(500), IN p_MaKho VARCHAR(500), IN p_MaHang VARCHAR(500), IN p_MaNhom VARCHAR(500),
    IN p_lang VARCHAR(500), IN p_NVLapPhieu VARCHAR(500), IN p_TimKiemTheoGio BIGINT, IN p_GioTu INT,
    IN p_PhutTu INT, IN p_GioDen INT, IN p_PhutDen INT)
BEGIN
    CALL S10S_BC_LayDongBan(p_TuNgay, p_DenNgay, p_MaKH, p_MaKho, p_MaHang, p_NVLapPhieu, p_TimKiemTheoGio,
                            p_GioTu, p_PhutTu, p_GioDen, p_PhutDen, p_lang);
    SELECT NhomKH, MAX(TenNhomKH) AS TenNhom, IFNULL(MaKH, '') AS MaKH, MAX(TenKH) AS TenKH,
           MaHang, MAX(TenHang) AS TenHang, MAX(DVT) AS DVT,
           SUM(SoLuong) AS SoLuong, SUM(DoanhThu) AS DoanhThu, SUM(ChietKhau) AS ChietKhau,
           SUM(ChietKhau2) AS ChietKhau2, SUM(CKHoaDon) AS TienCKHoaDon, SUM(ThueGTGT) AS ThueGTGT,
           SUM(TongTien) AS TongTien
    FROM tmp_S10_DongBan
    WHERE IFNULL(p_MaNhom, '') = '' OR NhomKH = p_MaNhom
    GROUP BY NhomKH, IFNULL(MaKH, ''), MaHang
    ORDER BY NhomKH, IFNULL(MaKH, ''), MaHang;
    DROP TEMPORARY TABLE IF EXISTS tmp_S10_DongBan;
END $$

-- Flat list of the sold lines for export, one row per line with the bill it belongs to.
DROP PROCEDURE IF EXISTS S10S_ExportChiTietHoaDonBanHang $$
CREATE PROCEDURE S10S_ExportChiTietHoaDonBanHang(IN p_TuNgay VARCHAR(500), IN p_DenNgay VARCHAR(500),
    IN p_lang VARCHAR(500))
BEGIN
    CALL S10S_BC_LayDongBan(p_TuNgay, p_DenNgay, NULL, NULL, NULL, NULL, 0, NULL, NULL, NULL, NULL, p_lang);
    SELECT NgayHT, ID2 AS SoHoaDon, MaKV, TenKV, MaBan, MaKH, TenKH, MaNVLap, MaHang, TenHang, DVT,
           SoLuong, GiaBan, DoanhThu AS TienHang, ChietKhau AS TienCK, ThanhTien, CKHoaDon, PhiPhucVu,
           ThueGTGT AS TienThue, TongTien + PhiPhucVu AS TongTien, ID1
    FROM tmp_S10_DongBan
    ORDER BY NgayHT, ID2, LineID;
    DROP TEMPORARY TABLE IF EXISTS tmp_S10_DongBan;
END $$

-- ---------------------------------------------------------------------------------------------
-- Sales per bill
-- ---------------------------------------------------------------------------------------------

-- Sales journal: one row per paid bill (LoaiCT 'HDBH' opens the bill on double-click).
-- p_SoPhieu matches the bill number (ID2), p_SoHoaDon the internal number (ID1), both as parts.
DROP PROCEDURE IF EXISTS S10S_BC_NhatKyBanHang $$
CREATE PROCEDURE S10S_BC_NhatKyBanHang(IN p_TuNgay VARCHAR(500), IN p_DenNgay VARCHAR(500), IN p_MaKH VARCHAR(500),
    IN p_SoPhieu VARCHAR(500), IN p_SoHoaDon VARCHAR(500), IN p_lang VARCHAR(500), IN p_NVLapPhieu VARCHAR(500),
    IN p_TimKiemTheoGio BIGINT, IN p_GioTu INT, IN p_PhutTu INT, IN p_GioDen INT, IN p_PhutDen INT)
BEGIN
    DECLARE vi TINYINT(1) DEFAULT IFNULL(p_lang, '') IN ('', 'v', 'vi');
    DECLARE dTu DATE DEFAULT IFNULL(CAST(NULLIF(p_TuNgay, '') AS DATE), '1900-01-01');
    DECLARE dDen DATE DEFAULT IFNULL(CAST(NULLIF(p_DenNgay, '') AS DATE), '9999-12-30');
    SELECT h.ID1, 'HDBH' AS LoaiCT, h.NgayHT, h.ID2 AS SoPhieuNhap, h.MaKH,
           IF(vi, kh.TenKH_V, IFNULL(NULLIF(kh.TenKH_E, ''), kh.TenKH_V)) AS TenKH,
           h.MaKV, h.MaBan, h.MaNVLap,
           IFNULL(h.TienHang, 0) AS TienHang, IFNULL(h.TienCK, 0) AS TienCK,
           IFNULL(h.TienPhiPhucVu, 0) AS PhiPhucVu, IFNULL(h.TienThue, 0) AS Thue,
           IFNULL(h.TongTien, 0) AS TongTien, h.GhiChu
    FROM S04T_HOADONBAN_INFO h
    LEFT JOIN S00T_KhachHang kh ON kh.MaKH = h.MaKH
    WHERE IFNULL(h.Huy, 0) = 0
      AND h.NgayHT >= dTu AND h.NgayHT < dDen + INTERVAL 1 DAY
      AND (IFNULL(p_MaKH, '') = '' OR h.MaKH = p_MaKH)
      AND (IFNULL(p_SoPhieu, '') = '' OR h.ID2 LIKE CONCAT('%', p_SoPhieu, '%'))
      AND (IFNULL(p_SoHoaDon, '') = '' OR h.ID1 LIKE CONCAT('%', p_SoHoaDon, '%'))
      AND (IFNULL(p_NVLapPhieu, '') = '' OR h.MaNVLap = p_NVLapPhieu)
      AND S10F_TrongKhungGio(h.NgayHT, p_TimKiemTheoGio, p_GioTu, p_PhutTu, p_GioDen, p_PhutDen) = 1
    ORDER BY h.NgayHT, h.ID2;
END $$

-- Restaurant sales by bill, grouped by p_Type: 0 cashier (MaNVLap), 1 waiter (NVPVu), 2 area,
-- 3 payment type, 4 customer. The screen groups on column ThuNgan, so ThuNgan / TenThuNgan carry the
-- group's code and name whatever the type (the cashier for type 0). TienGio = the hourly lines,
-- TienHang = the other lines (bill TienHang less TienGio). p_KhachLe = 0 leaves walk-in bills out.
DROP PROCEDURE IF EXISTS S10S_BCDoanhSoNhaHang $$
CREATE PROCEDURE S10S_BCDoanhSoNhaHang(IN p_TuNgay VARCHAR(500), IN p_DenNgay VARCHAR(500), IN p_MaNV VARCHAR(500),
    IN p_MaNVPhucVu VARCHAR(500), IN p_Type INT, IN p_lang VARCHAR(500), IN p_TimKiemTheoGio BIGINT,
    IN p_GioTu INT, IN p_PhutTu INT, IN p_GioDen INT, IN p_PhutDen INT, IN p_KhachLe TINYINT(1))
BEGIN
    DECLARE vi TINYINT(1) DEFAULT IFNULL(p_lang, '') IN ('', 'v', 'vi');
    DECLARE dTu DATE DEFAULT IFNULL(CAST(NULLIF(p_TuNgay, '') AS DATE), '1900-01-01');
    DECLARE dDen DATE DEFAULT IFNULL(CAST(NULLIF(p_DenNgay, '') AS DATE), '9999-12-30');
    SET p_Type = IFNULL(p_Type, 0);
    SELECT CASE p_Type WHEN 1 THEN x.PhucVu WHEN 2 THEN x.KhuVuc WHEN 3 THEN x.LoaiThanhToan
                       WHEN 4 THEN x.KhachHang ELSE x.MaNVLap END AS ThuNgan,
           CASE p_Type WHEN 1 THEN x.TenPhucVu WHEN 2 THEN x.TenKhuVuc WHEN 3 THEN x.TenLoaiThanhToan
                       WHEN 4 THEN x.TenKH ELSE x.TenNVLap END AS TenThuNgan,
           x.MaHD, x.NgayHT, x.KhuVuc, x.TenKhuVuc, x.MaBan, x.PhucVu, x.TenPhucVu, x.LoaiThanhToan,
           x.TenLoaiThanhToan, x.KhachHang, x.TenKH, x.TienGio, x.TienHang, x.TongTien, x.ID1
    FROM (SELECT h.ID1, h.ID2 AS MaHD, h.NgayHT, IFNULL(h.MaKV, '') AS KhuVuc,
                 IF(vi, kv.TenKV_V, IFNULL(NULLIF(kv.TenKV_E, ''), kv.TenKV_V)) AS TenKhuVuc, h.MaBan,
                 IFNULL(h.MaNVLap, '') AS MaNVLap,
                 IF(vi, nv.TenKH_V, IFNULL(NULLIF(nv.TenKH_E, ''), nv.TenKH_V)) AS TenNVLap,
                 IFNULL(h.NVPVu, '') AS PhucVu,
                 IF(vi, pv.TenKH_V, IFNULL(NULLIF(pv.TenKH_E, ''), pv.TenKH_V)) AS TenPhucVu,
                 IFNULL(h.LoaiThanhToan, '') AS LoaiThanhToan,
                 IF(vi, tt.Ten_V, IFNULL(NULLIF(tt.Ten_E, ''), tt.Ten_V)) AS TenLoaiThanhToan,
                 IFNULL(h.MaKH, '') AS KhachHang,
                 IF(vi, kh.TenKH_V, IFNULL(NULLIF(kh.TenKH_E, ''), kh.TenKH_V)) AS TenKH,
                 IFNULL(g.TienGio, 0) AS TienGio, IFNULL(h.TienHang, 0) - IFNULL(g.TienGio, 0) AS TienHang,
                 IFNULL(h.TongTien, 0) AS TongTien
          FROM S04T_HOADONBAN_INFO h
          LEFT JOIN (SELECT ID1, SUM(IFNULL(ThanhTien, 0)) AS TienGio FROM S04T_HOADONBAN_ITEM
                     WHERE MaHang IN ('TienGio', 'TienGio2') AND IFNULL(Huy, 0) = 0
                     GROUP BY ID1) g ON g.ID1 = h.ID1
          LEFT JOIN S00T_KhuVuc kv ON kv.MaKV = h.MaKV
          LEFT JOIN S00T_KhachHang nv ON nv.MaKH = h.MaNVLap
          LEFT JOIN S00T_KhachHang pv ON pv.MaKH = h.NVPVu
          LEFT JOIN S00T_KhachHang kh ON kh.MaKH = h.MaKH
          LEFT JOIN S00T_HinhThucTT tt ON tt.Ma = h.LoaiThanhToan
          WHERE IFNULL(h.Huy, 0) = 0
            AND h.NgayHT >= dTu AND h.NgayHT < dDen + INTERVAL 1 DAY
            AND (IFNULL(p_MaNV, '') = '' OR h.MaNVLap = p_MaNV)
            AND (IFNULL(p_MaNVPhucVu, '') = '' OR h.NVPVu = p_MaNVPhucVu)
            AND (IFNULL(p_KhachLe, 1) = 1 OR IFNULL(h.MaKH, '') NOT IN ('', 'KhachLe'))
            AND S10F_TrongKhungGio(h.NgayHT, p_TimKiemTheoGio, p_GioTu, p_PhutTu, p_GioDen, p_PhutDen) = 1) x
    ORDER BY 1, x.NgayHT, x.MaHD;
END $$

-- Revenue per room: paid bills from p_TuNgay at p_GioTu:p_PhutTu to p_DenNgay at p_GioDen:p_PhutDen
-- (one continuous period), area p_KhuVuc, per area and table/room: number of bills, hours and amount
-- of the hourly lines, the other lines (TienHang) and the bills' total.
DROP PROCEDURE IF EXISTS S10S_BaoCaoDoanhThuTheoPhong $$
CREATE PROCEDURE S10S_BaoCaoDoanhThuTheoPhong(IN p_TuNgay VARCHAR(500), IN p_DenNgay VARCHAR(500), IN p_GioTu INT,
    IN p_PhutTu INT, IN p_GioDen INT, IN p_PhutDen INT, IN p_KhuVuc VARCHAR(500), IN p_lang VARCHAR(500))
BEGIN
    DECLARE vi TINYINT(1) DEFAULT IFNULL(p_lang, '') IN ('', 'v', 'vi');
    DECLARE tTu DATETIME DEFAULT IFNULL(CAST(CAST(NULLIF(p_TuNgay, '') AS DATE) AS DATETIME), '1900-01-01')
        + INTERVAL (IFNULL(p_GioTu, 0) * 60 + IFNULL(p_PhutTu, 0)) MINUTE;
    DECLARE tDen DATETIME DEFAULT IFNULL(CAST(CAST(NULLIF(p_DenNgay, '') AS DATE) AS DATETIME), '9999-12-30')
        + INTERVAL (IFNULL(p_GioDen, 23) * 60 + IFNULL(p_PhutDen, 59) + 1) MINUTE;
    SELECT IFNULL(h.MaKV, '') AS MaKV,
           MAX(IF(vi, kv.TenKV_V, IFNULL(NULLIF(kv.TenKV_E, ''), kv.TenKV_V))) AS TenKV,
           IFNULL(h.MaBan, '') AS MaBan, COUNT(*) AS SoHoaDon,
           SUM(IFNULL(g.SoGio, 0)) AS SoGio, SUM(IFNULL(g.TienGio, 0)) AS TienGio,
           SUM(IFNULL(h.TienHang, 0) - IFNULL(g.TienGio, 0)) AS TienHang, SUM(IFNULL(h.TongTien, 0)) AS TongTien
    FROM S04T_HOADONBAN_INFO h
    LEFT JOIN (SELECT ID1, SUM(IFNULL(SoLuong, 0)) AS SoGio, SUM(IFNULL(ThanhTien, 0)) AS TienGio
               FROM S04T_HOADONBAN_ITEM
               WHERE MaHang IN ('TienGio', 'TienGio2') AND IFNULL(Huy, 0) = 0
               GROUP BY ID1) g ON g.ID1 = h.ID1
    LEFT JOIN S00T_KhuVuc kv ON kv.MaKV = h.MaKV
    WHERE IFNULL(h.Huy, 0) = 0
      AND h.NgayHT >= tTu AND h.NgayHT < tDen
      AND (IFNULL(p_KhuVuc, '') = '' OR h.MaKV = p_KhuVuc)
    GROUP BY IFNULL(h.MaKV, ''), IFNULL(h.MaBan, '')
    ORDER BY IFNULL(h.MaKV, ''), IFNULL(h.MaBan, '');
END $$

-- Singing hours: the hourly lines (TienGio / TienGio2) of the paid bills per area and room;
-- SoLuong = hours, ThanhTien = their amount.
DROP PROCEDURE IF EXISTS S10S_BCTongSoGioHat $$
CREATE PROCEDURE S10S_BCTongSoGioHat(IN p_TuNgay VARCHAR(500), IN p_DenNgay VARCHAR(500), IN p_lang VARCHAR(500))
BEGIN
    DECLARE vi TINYINT(1) DEFAULT IFNULL(p_lang, '') IN ('', 'v', 'vi');
    DECLARE dTu DATE DEFAULT IFNULL(CAST(NULLIF(p_TuNgay, '') AS DATE), '1900-01-01');
    DECLARE dDen DATE DEFAULT IFNULL(CAST(NULLIF(p_DenNgay, '') AS DATE), '9999-12-30');
    SELECT x.MaKV, MAX(IF(vi, kv.TenKV_V, IFNULL(NULLIF(kv.TenKV_E, ''), kv.TenKV_V))) AS TenKV, x.MaBan,
           COUNT(DISTINCT x.ID1) AS SoHoaDon, SUM(x.SoLuong) AS SoLuong, SUM(x.ThanhTien) AS ThanhTien
    FROM (SELECT h.ID1, IFNULL(NULLIF(i.KhuVuc, ''), IFNULL(h.MaKV, '')) AS MaKV,
                 IFNULL(NULLIF(i.Ban, ''), IFNULL(h.MaBan, '')) AS MaBan,
                 IFNULL(i.SoLuong, 0) AS SoLuong, IFNULL(i.ThanhTien, 0) AS ThanhTien
          FROM S04T_HOADONBAN_INFO h
          JOIN S04T_HOADONBAN_ITEM i ON i.ID1 = h.ID1 AND IFNULL(i.Huy, 0) = 0
                                     AND i.MaHang IN ('TienGio', 'TienGio2')
          WHERE IFNULL(h.Huy, 0) = 0
            AND h.NgayHT >= dTu AND h.NgayHT < dDen + INTERVAL 1 DAY) x
    LEFT JOIN S00T_KhuVuc kv ON kv.MaKV = x.MaKV
    GROUP BY x.MaKV, x.MaBan
    ORDER BY x.MaKV, x.MaBan;
END $$

-- Returned / cancelled dishes of the paid bills (S04T_PhieuTraHangKH_*, ID1 = the bill's ID1),
-- per bill (ID2) and dish; TongTien = the returned amount, NgayTra = time of the first return.
DROP PROCEDURE IF EXISTS S10S_BC_TraMon $$
CREATE PROCEDURE S10S_BC_TraMon(IN p_TuNgay VARCHAR(500), IN p_DenNgay VARCHAR(500), IN p_MaKH VARCHAR(500),
    IN p_MaKho VARCHAR(500), IN p_MaHang VARCHAR(500), IN p_lang VARCHAR(500), IN p_TimKiemTheoGio BIGINT,
    IN p_GioTu INT, IN p_PhutTu INT, IN p_GioDen INT, IN p_PhutDen INT)
BEGIN
    DECLARE vi TINYINT(1) DEFAULT IFNULL(p_lang, '') IN ('', 'v', 'vi');
    DECLARE dTu DATE DEFAULT IFNULL(CAST(NULLIF(p_TuNgay, '') AS DATE), '1900-01-01');
    DECLARE dDen DATE DEFAULT IFNULL(CAST(NULLIF(p_DenNgay, '') AS DATE), '9999-12-30');
    SELECT r.ID2, r.NgayHT, r.MaKV, r.MaBan, r.MaKH, r.MaNVLap, i.MaHang,
           IFNULL(NULLIF(IF(vi, hh.TenHang_V, IFNULL(NULLIF(hh.TenHang_E, ''), hh.TenHang_V)), ''),
                  IFNULL(NULLIF(i.TenHang, ''), i.MaHang)) AS TenHang,
           hh.DVT, IFNULL(i.SoLuong, 0) AS SoLuong, IFNULL(i.GiaBan, 0) AS GiaBan,
           IFNULL(i.ThanhTien, 0) AS TongTien, i.Field2 AS NgayTra, i.GhiChu, r.ID1
    FROM S04T_PhieuTraHangKH_INFO r
    JOIN S04T_PhieuTraHangKH_ITEM i ON i.ID1 = r.ID1 AND IFNULL(i.Huy, 0) = 0
    LEFT JOIN S00T_HangHoa hh ON hh.MaHang = i.MaHang
    WHERE IFNULL(r.Huy, 0) = 0
      AND r.NgayHT >= dTu AND r.NgayHT < dDen + INTERVAL 1 DAY
      AND (IFNULL(p_MaKH, '') = '' OR r.MaKH = p_MaKH)
      AND (IFNULL(p_MaKho, '') = '' OR i.MaKho = p_MaKho)
      AND (IFNULL(p_MaHang, '') = '' OR i.MaHang = p_MaHang)
      AND S10F_TrongKhungGio(r.NgayHT, p_TimKiemTheoGio, p_GioTu, p_PhutTu, p_GioDen, p_PhutDen) = 1
    ORDER BY r.ID2, r.ID1, i.ID;
END $$

-- ---------------------------------------------------------------------------------------------
-- Revenue per period
-- ---------------------------------------------------------------------------------------------

-- Temporary table tmp_S10_DoanhThuKy: the paid bills of [p_Tu, p_Den) summed per period key
-- (p_Kieu 'D' day, 'M' month, 'Y' year).
DROP PROCEDURE IF EXISTS S10S_BC_DoanhThuKy $$
CREATE PROCEDURE S10S_BC_DoanhThuKy(IN p_Tu DATE, IN p_Den DATE, IN p_Kieu CHAR(1))
BEGIN
    DROP TEMPORARY TABLE IF EXISTS tmp_S10_DoanhThuKy;
    CREATE TEMPORARY TABLE tmp_S10_DoanhThuKy AS
    SELECT CASE p_Kieu WHEN 'Y' THEN MAKEDATE(YEAR(h.NgayHT), 1)
                       WHEN 'M' THEN CAST(DATE_FORMAT(h.NgayHT, '%Y-%m-01') AS DATE)
                       ELSE CAST(h.NgayHT AS DATE) END AS Ky,
           COUNT(*) AS SoHoaDon, SUM(IFNULL(h.TienHang, 0)) AS TienHang, SUM(IFNULL(h.TienCK, 0)) AS TienCK,
           SUM(IFNULL(h.TienPhiPhucVu, 0)) AS PhiPhucVu, SUM(IFNULL(h.TienThue, 0)) AS TienThue,
           SUM(IFNULL(h.TongTien, 0)) AS TongTien
    FROM S04T_HOADONBAN_INFO h
    WHERE IFNULL(h.Huy, 0) = 0 AND h.NgayHT >= p_Tu AND h.NgayHT < p_Den
    GROUP BY 1;
END $$

-- Revenue per day of [p_TuNgay, p_DenNgay] (BillBaoCao.S10F_BCDoanhThuNhomTheoNgay).
DROP PROCEDURE IF EXISTS S10S_BCDoanhThuNhomTheoNgay $$
CREATE PROCEDURE S10S_BCDoanhThuNhomTheoNgay(IN p_TuNgay VARCHAR(500), IN p_DenNgay VARCHAR(500))
BEGIN
    DECLARE dTu DATE DEFAULT IFNULL(CAST(NULLIF(p_TuNgay, '') AS DATE), '1900-01-01');
    DECLARE dDen DATE DEFAULT IFNULL(CAST(NULLIF(p_DenNgay, '') AS DATE), '9999-12-30');
    CALL S10S_BC_DoanhThuKy(dTu, dDen + INTERVAL 1 DAY, 'D');
    SELECT Ky AS Ngay, SoHoaDon, TienHang, TienCK, PhiPhucVu, TienThue, TongTien
    FROM tmp_S10_DoanhThuKy
    ORDER BY Ky;
    DROP TEMPORARY TABLE IF EXISTS tmp_S10_DoanhThuKy;
END $$

-- Revenue per month from p_TuThang/p_TuNam to p_DenThang/p_DenNam; Thang = 'MM/yyyy'.
DROP PROCEDURE IF EXISTS S10S_BCDoanhThuNhomTheoThang $$
CREATE PROCEDURE S10S_BCDoanhThuNhomTheoThang(IN p_TuThang INT, IN p_TuNam INT, IN p_DenThang INT, IN p_DenNam INT)
BEGIN
    DECLARE dTu DATE DEFAULT MAKEDATE(IFNULL(p_TuNam, 1900), 1) + INTERVAL (IFNULL(p_TuThang, 1) - 1) MONTH;
    DECLARE dDen DATE DEFAULT MAKEDATE(IFNULL(p_DenNam, 9998), 1) + INTERVAL IFNULL(p_DenThang, 12) MONTH;
    CALL S10S_BC_DoanhThuKy(dTu, dDen, 'M');
    SELECT DATE_FORMAT(Ky, '%m/%Y') AS Thang, MONTH(Ky) AS SoThang, YEAR(Ky) AS Nam, SoHoaDon, TienHang, TienCK,
           PhiPhucVu, TienThue, TongTien
    FROM tmp_S10_DoanhThuKy
    ORDER BY Ky;
    DROP TEMPORARY TABLE IF EXISTS tmp_S10_DoanhThuKy;
END $$

-- Revenue per year from p_TuNam to p_DenNam.
DROP PROCEDURE IF EXISTS S10S_BCDoanhThuNhomTheoNam $$
CREATE PROCEDURE S10S_BCDoanhThuNhomTheoNam(IN p_TuNam INT, IN p_DenNam INT)
BEGIN
    CALL S10S_BC_DoanhThuKy(MAKEDATE(IFNULL(p_TuNam, 1900), 1), MAKEDATE(IFNULL(p_DenNam, 9998) + 1, 1), 'Y');
    SELECT YEAR(Ky) AS Nam, SoHoaDon, TienHang, TienCK, PhiPhucVu, TienThue, TongTien
    FROM tmp_S10_DoanhThuKy
    ORDER BY Ky;
    DROP TEMPORARY TABLE IF EXISTS tmp_S10_DoanhThuKy;
END $$

-- Revenue per day as a table: one row per revenue item (NoiDung: each item group's lines after
-- line discounts, the hourly charge, service fee, tax, and the bill discounts as a negative row),
-- one column per day with sales, named 'dd/MM/yyyy'. A day's column adds up to its bills' TongTien.
DROP PROCEDURE IF EXISTS S10S_BC_DoanhThuTheoNgay $$
CREATE PROCEDURE S10S_BC_DoanhThuTheoNgay(IN p_TuNgay VARCHAR(500), IN p_DenNgay VARCHAR(500), IN p_lang VARCHAR(500))
BEGIN
    DECLARE vi TINYINT(1) DEFAULT IFNULL(p_lang, '') IN ('', 'v', 'vi');
    DECLARE dTu DATE DEFAULT IFNULL(CAST(NULLIF(p_TuNgay, '') AS DATE), '1900-01-01');
    DECLARE dDen DATE DEFAULT IFNULL(CAST(NULLIF(p_DenNgay, '') AS DATE), '9999-12-30');
    DECLARE vCot MEDIUMTEXT;
    DROP TEMPORARY TABLE IF EXISTS tmp_S10_DoanhThuNgay;
    CREATE TEMPORARY TABLE tmp_S10_DoanhThuNgay (
        STTu    INT,
        NoiDung VARCHAR(255),
        Ngay    DATE,
        SoTien  DECIMAL(18,4)
    );
    INSERT INTO tmp_S10_DoanhThuNgay (STTu, NoiDung, Ngay, SoTien)
    SELECT IF(i.MaHang IN ('TienGio', 'TienGio2'), 900000, IFNULL(nh.STTu, 899999)),
           IF(i.MaHang IN ('TienGio', 'TienGio2'), IF(vi, 'Tiền giờ', 'Hourly charge'),
              IFNULL(IF(vi, nh.TenNhom_V, IFNULL(NULLIF(nh.TenNhom_E, ''), nh.TenNhom_V)), IF(vi, 'Khác', 'Other'))),
           CAST(h.NgayHT AS DATE), SUM(IFNULL(i.ThanhTien, 0))
    FROM S04T_HOADONBAN_INFO h
    JOIN S04T_HOADONBAN_ITEM i ON i.ID1 = h.ID1 AND IFNULL(i.Huy, 0) = 0
    LEFT JOIN S00T_HangHoa hh ON hh.MaHang = i.MaHang
    LEFT JOIN S00T_NhomHang nh ON nh.MaNhom = hh.NhomHang
    WHERE IFNULL(h.Huy, 0) = 0 AND h.NgayHT >= dTu AND h.NgayHT < dDen + INTERVAL 1 DAY
    GROUP BY 1, 2, 3;
    INSERT INTO tmp_S10_DoanhThuNgay (STTu, NoiDung, Ngay, SoTien)
    SELECT k.STTu, k.NoiDung, CAST(h.NgayHT AS DATE),
           SUM(CASE k.STTu WHEN 900001 THEN IFNULL(h.TienPhiPhucVu, 0) WHEN 900002 THEN IFNULL(h.TienThue, 0)
                           ELSE -IFNULL(h.TienCK, 0) END)
    FROM S04T_HOADONBAN_INFO h
    JOIN (SELECT 900001 AS STTu, IF(vi, 'Phí phục vụ', 'Service fee') AS NoiDung
          UNION ALL SELECT 900002, IF(vi, 'Thuế', 'Tax')
          UNION ALL SELECT 900003, IF(vi, 'Chiết khấu hóa đơn', 'Bill discount')) k
    WHERE IFNULL(h.Huy, 0) = 0 AND h.NgayHT >= dTu AND h.NgayHT < dDen + INTERVAL 1 DAY
    GROUP BY k.STTu, k.NoiDung, CAST(h.NgayHT AS DATE)
    HAVING SUM(CASE k.STTu WHEN 900001 THEN IFNULL(h.TienPhiPhucVu, 0) WHEN 900002 THEN IFNULL(h.TienThue, 0)
                           ELSE -IFNULL(h.TienCK, 0) END) <> 0;
    SET SESSION group_concat_max_len = 1000000;
    SELECT GROUP_CONCAT(CONCAT(', SUM(IF(Ngay = ''', d.Ngay, ''', SoTien, 0)) AS `',
                               DATE_FORMAT(d.Ngay, '%d/%m/%Y'), '`') ORDER BY d.Ngay SEPARATOR '')
      INTO vCot
    FROM (SELECT DISTINCT Ngay FROM tmp_S10_DoanhThuNgay) d;
    SET @S10_DoanhThuNgay_Sql = CONCAT('SELECT STTu, NoiDung', IFNULL(vCot, ''),
                                       ' FROM tmp_S10_DoanhThuNgay GROUP BY STTu, NoiDung ORDER BY STTu, NoiDung');
    PREPARE stS10DoanhThuNgay FROM @S10_DoanhThuNgay_Sql;
    EXECUTE stS10DoanhThuNgay;
    DEALLOCATE PREPARE stS10DoanhThuNgay;
    DROP TEMPORARY TABLE IF EXISTS tmp_S10_DoanhThuNgay;
END $$

-- ---------------------------------------------------------------------------------------------
-- Management
-- ---------------------------------------------------------------------------------------------

-- Business result of the period (BillBaoCao.S10F_BC_KetQuaKinhDoanh), one row per line of the
-- statement: STT, ChiTieu, MaSo, SoTien. Revenue, discounts and service fees from the paid bills,
-- cost of goods sold from their lines (SoLuong x GiaVon), operating expenses from the payment
-- vouchers' expense lines (S05T_ThuChiTien 'Chi' with S05T_ThuChiTien_TM), depreciation from
-- S05T_KhauHaoTS for every month of the period the asset is being written off.
DROP PROCEDURE IF EXISTS S10S_BC_KetQuaKinhDoanh $$
CREATE PROCEDURE S10S_BC_KetQuaKinhDoanh(IN p_TuNgay VARCHAR(500), IN p_DenNgay VARCHAR(500), IN p_lang VARCHAR(500))
BEGIN
    DECLARE vi TINYINT(1) DEFAULT IFNULL(p_lang, '') IN ('', 'v', 'vi');
    DECLARE dTu DATE DEFAULT IFNULL(CAST(NULLIF(p_TuNgay, '') AS DATE), '1900-01-01');
    DECLARE dDen DATE DEFAULT IFNULL(CAST(NULLIF(p_DenNgay, '') AS DATE), '9999-12-30');
    DECLARE vTienHang, vTienCK, vPhiPV, vGiaVon, vChiPhi, vKhauHao DECIMAL(18,4) DEFAULT 0;
    SELECT IFNULL(SUM(h.TienHang), 0), IFNULL(SUM(h.TienCK), 0), IFNULL(SUM(h.TienPhiPhucVu), 0)
      INTO vTienHang, vTienCK, vPhiPV
    FROM S04T_HOADONBAN_INFO h
    WHERE IFNULL(h.Huy, 0) = 0 AND h.NgayHT >= dTu AND h.NgayHT < dDen + INTERVAL 1 DAY;
    SELECT IFNULL(SUM(IFNULL(i.SoLuong, 0) * IFNULL(i.GiaVon, 0)), 0) INTO vGiaVon
    FROM S04T_HOADONBAN_INFO h
    JOIN S04T_HOADONBAN_ITEM i ON i.ID1 = h.ID1 AND IFNULL(i.Huy, 0) = 0
    WHERE IFNULL(h.Huy, 0) = 0 AND h.NgayHT >= dTu AND h.NgayHT < dDen + INTERVAL 1 DAY;
    SELECT IFNULL(SUM(t.TongTien), 0) INTO vChiPhi
    FROM S05T_ThuChiTien c
    JOIN S05T_ThuChiTien_TM t ON t.ID1 = c.ID1 AND IFNULL(t.Huy, 0) = 0
    WHERE c.ThuChi = 'Chi' AND IFNULL(c.Huy, 0) = 0 AND c.NgayHT >= dTu AND c.NgayHT < dDen + INTERVAL 1 DAY;
    IF dDen < '9999-01-01' AND dTu > '1900-01-01' THEN
        SELECT IFNULL(SUM(k.TienKhauHao), 0) INTO vKhauHao
        FROM (WITH RECURSIVE m AS (SELECT CAST(DATE_FORMAT(dTu, '%Y-%m-01') AS DATE) AS Thang
                                   UNION ALL SELECT Thang + INTERVAL 1 MONTH FROM m WHERE Thang < DATE_FORMAT(dDen, '%Y-%m-01'))
              SELECT Thang FROM m) m
        JOIN S05T_KhauHaoTS k ON k.NgayBD < m.Thang + INTERVAL 1 MONTH
                             AND IFNULL(k.NgayKT, k.NgayBD + INTERVAL IFNULL(k.SoThang, 0) MONTH) > m.Thang;
    END IF;
    SELECT 1 AS STT, IF(vi, 'Doanh thu bán hàng', 'Sales revenue') AS ChiTieu, '01' AS MaSo, vTienHang AS SoTien
    UNION ALL SELECT 2, IF(vi, 'Chiết khấu hóa đơn', 'Bill discounts'), '02', vTienCK
    UNION ALL SELECT 3, IF(vi, 'Phí phục vụ', 'Service fees'), '03', vPhiPV
    UNION ALL SELECT 4, IF(vi, 'Doanh thu thuần (01 - 02 + 03)', 'Net revenue (01 - 02 + 03)'), '10',
                     vTienHang - vTienCK + vPhiPV
    UNION ALL SELECT 5, IF(vi, 'Giá vốn hàng bán', 'Cost of goods sold'), '11', vGiaVon
    UNION ALL SELECT 6, IF(vi, 'Lợi nhuận gộp (10 - 11)', 'Gross profit (10 - 11)'), '20',
                     vTienHang - vTienCK + vPhiPV - vGiaVon
    UNION ALL SELECT 7, IF(vi, 'Chi phí hoạt động', 'Operating expenses'), '21', vChiPhi
    UNION ALL SELECT 8, IF(vi, 'Khấu hao tài sản', 'Depreciation'), '22', vKhauHao
    UNION ALL SELECT 9, IF(vi, 'Lợi nhuận thuần (20 - 21 - 22)', 'Net profit (20 - 21 - 22)'), '30',
                     vTienHang - vTienCK + vPhiPV - vGiaVon - vChiPhi - vKhauHao;
END $$

-- Sales per customer (paid bills' TongTien as SoTien), customer p_MaKH, customer group p_NhomKH.
DROP PROCEDURE IF EXISTS S10S_TongHopDoanhSoKhachHang $$
CREATE PROCEDURE S10S_TongHopDoanhSoKhachHang(IN p_TuNgay VARCHAR(500), IN p_DenNgay VARCHAR(500),
    IN p_MaKH VARCHAR(500), IN p_NhomKH VARCHAR(500))
BEGIN
    DECLARE dTu DATE DEFAULT IFNULL(CAST(NULLIF(p_TuNgay, '') AS DATE), '1900-01-01');
    DECLARE dDen DATE DEFAULT IFNULL(CAST(NULLIF(p_DenNgay, '') AS DATE), '9999-12-30');
    SELECT IFNULL(h.MaKH, '') AS MaKH, MAX(kh.TenKH_V) AS TenKH, MAX(kh.NhomKH) AS NhomKH,
           MAX(nk.TenNhom_V) AS TenNhom, MAX(kh.DienThoai) AS DienThoai, COUNT(*) AS SoHoaDon,
           SUM(IFNULL(h.TongTien, 0)) AS SoTien
    FROM S04T_HOADONBAN_INFO h
    LEFT JOIN S00T_KhachHang kh ON kh.MaKH = h.MaKH
    LEFT JOIN S00T_NhomKH nk ON nk.MaNhom = kh.NhomKH
    WHERE IFNULL(h.Huy, 0) = 0 AND h.NgayHT >= dTu AND h.NgayHT < dDen + INTERVAL 1 DAY
      AND (IFNULL(p_MaKH, '') = '' OR h.MaKH = p_MaKH)
      AND (IFNULL(p_NhomKH, '') = '' OR kh.NhomKH = p_NhomKH)
    GROUP BY IFNULL(h.MaKH, '')
    ORDER BY IFNULL(h.MaKH, '');
END $$

-- Customers and VIP card holders whose birthday (day and month) falls between p_TuNgay and
-- p_DenNgay; NgaySinhNhat = that birthday's date in the period (29 February becomes the 28th in
-- other years).
DROP PROCEDURE IF EXISTS S10S_SinhNhatTrongThang $$
CREATE PROCEDURE S10S_SinhNhatTrongThang(IN p_TuNgay VARCHAR(500), IN p_DenNgay VARCHAR(500))
BEGIN
    DECLARE dTu DATE DEFAULT IFNULL(CAST(NULLIF(p_TuNgay, '') AS DATE), CURDATE());
    DECLARE dDen DATE DEFAULT IFNULL(CAST(NULLIF(p_DenNgay, '') AS DATE), CURDATE());
    SELECT x.MaKH, x.TenKH, x.DienThoai, x.DiaChi, x.SinhNhat, x.NgaySinhNhat, x.Loai
    FROM (SELECT y.*,
                 IF(y.SinhNhat + INTERVAL (YEAR(dTu) - YEAR(y.SinhNhat)) YEAR >= dTu,
                    y.SinhNhat + INTERVAL (YEAR(dTu) - YEAR(y.SinhNhat)) YEAR,
                    y.SinhNhat + INTERVAL (YEAR(dTu) - YEAR(y.SinhNhat) + 1) YEAR) AS NgaySinhNhat
          FROM (SELECT k.MaKH, k.TenKH_V AS TenKH, k.DienThoai, k.DiaChi, k.SinhNhat, 'Khách hàng' AS Loai
                FROM S00T_KhachHang k
                WHERE k.SinhNhat IS NOT NULL AND IFNULL(k.SuDung, 1) = 1
                UNION ALL
                SELECT t.MaThe, IFNULL(NULLIF(t.TenKH, ''), t.TenThe_V), t.DienThoai, t.DiaChi, t.SinhNhat, 'Thẻ VIP'
                FROM S07T_TheVip t
                WHERE t.SinhNhat IS NOT NULL AND IFNULL(t.SuDung, 1) = 1) y) x
    WHERE x.NgaySinhNhat <= dDen
    ORDER BY x.NgaySinhNhat, x.TenKH;
END $$

-- Sales warnings: customers whose warning flag (isCanhBaoDoanhSo, raised by the trigger below and
-- cleared by the screen) is on and whose paid bills add up to their own target ChiTieuDoanhSo, or
-- to p_DoanhSo when they have none.
DROP PROCEDURE IF EXISTS S10S_CanhBaoDoanhSo $$
CREATE PROCEDURE S10S_CanhBaoDoanhSo(IN p_DoanhSo DOUBLE)
BEGIN
    SELECT k.MaKH, k.TenKH_V AS TenKH, k.DienThoai, k.DiaChi, IFNULL(k.ChiTieuDoanhSo, 0) AS ChiTieuDoanhSo,
           IFNULL(s.DoanhSo, 0) AS DoanhSo, k.isCanhBaoDoanhSo AS CanhBaoDoanhSo
    FROM S00T_KhachHang k
    JOIN (SELECT MaKH, SUM(IFNULL(TongTien, 0)) AS DoanhSo FROM S04T_HOADONBAN_INFO
          WHERE IFNULL(Huy, 0) = 0 GROUP BY MaKH) s ON s.MaKH = k.MaKH
    WHERE IFNULL(k.isCanhBaoDoanhSo, 0) = 1 AND k.MaKH <> 'KhachLe'
      AND IF(IFNULL(k.ChiTieuDoanhSo, 0) > 0, k.ChiTieuDoanhSo, IFNULL(p_DoanhSo, 0)) > 0
      AND s.DoanhSo >= IF(IFNULL(k.ChiTieuDoanhSo, 0) > 0, k.ChiTieuDoanhSo, IFNULL(p_DoanhSo, 0))
    ORDER BY s.DoanhSo DESC, k.MaKH;
END $$

-- Raises a customer's sales warning when a paid bill takes the customer's paid total to its target
-- (ChiTieuDoanhSo, else the system parameter CanhBaoDoanhSo) or past it.
DROP TRIGGER IF EXISTS S04T_HOADONBAN_INFO_CanhBaoDoanhSo $$
CREATE TRIGGER S04T_HOADONBAN_INFO_CanhBaoDoanhSo AFTER INSERT ON S04T_HOADONBAN_INFO
FOR EACH ROW
BEGIN
    DECLARE vMuc DECIMAL(18,4);
    DECLARE vTong DECIMAL(18,4);
    IF IFNULL(NEW.Huy, 0) = 0 AND IFNULL(NEW.MaKH, '') NOT IN ('', 'KhachLe') THEN
        SET vMuc = (SELECT IF(IFNULL(ChiTieuDoanhSo, 0) > 0, ChiTieuDoanhSo,
                              (SELECT CAST(NULLIF(TRIM(GiaTri), '') AS DECIMAL(18,4)) FROM S00T_HeThong
                               WHERE MaTS = 'CanhBaoDoanhSo' LIMIT 1))
                    FROM S00T_KhachHang WHERE MaKH = NEW.MaKH);
        IF IFNULL(vMuc, 0) > 0 THEN
            SET vTong = (SELECT SUM(IFNULL(TongTien, 0)) FROM S04T_HOADONBAN_INFO
                         WHERE MaKH = NEW.MaKH AND IFNULL(Huy, 0) = 0);
            IF vTong >= vMuc AND vTong - IFNULL(NEW.TongTien, 0) < vMuc THEN
                UPDATE S00T_KhachHang SET isCanhBaoDoanhSo = 1 WHERE MaKH = NEW.MaKH;
            END IF;
        END IF;
    END IF;
END $$

DELIMITER ;
