-- EvnoNor database: cash and bank procedures S05S_ (MariaDB dialect). A voucher is one row of
-- S05T_ThuChiTien (ThuChi 'Thu' receipt / 'Chi' payment; LoaiPhieu TTK/TCN/TKH, CTK/CCN/CKH) with
-- lines per income/expense code (_TM), per invoice settled (_CN: MaHD = invoice ID1, TienTT paid)
-- and per partner (_KH). HinhThuc is a payment type of S00T_HinhThucTT (Loai 'TM' cash, else bank).
-- Open debts follow dbo.S10F_LayCongNoDK_PhaiThu / _PhaiTra: opening debts (S00T_DKCongNoCT),
-- sale bills (TongTien - TamUng), purchase invoices less supplier returns, settled by the _CN lines
-- of vouchers not cancelled. Names follow @lang: 'v' (or empty) Vietnamese, otherwise English
-- (Vietnamese when the English name is empty). Dates come as text 'yyyy-MM-dd' or
-- 'yyyy-MM-dd HH:mm:ss'; NULL or '' means no bound. An empty filter means all.

SET NAMES utf8mb4 COLLATE utf8mb4_unicode_ci;

DELIMITER $$

-- ---------------------------------------------------------------------------------------------
-- Header and line loaders (the screens save what they load with UpdateTable, so every column of
-- the table comes back, plus the names shown). A cancelled voucher still loads (the deposit
-- screen re-saves it).
-- ---------------------------------------------------------------------------------------------

DROP PROCEDURE IF EXISTS S05S_GetDataInfo_ThuTien $$
CREATE PROCEDURE S05S_GetDataInfo_ThuTien(p_ID1 VARCHAR(500), p_lang VARCHAR(500))
BEGIN
    DECLARE vn TINYINT(1) DEFAULT IFNULL(p_lang, '') IN ('', 'v', 'vi');
    SELECT h.*,
           IF(vn, kh.TenKH_V, IFNULL(NULLIF(kh.TenKH_E, ''), kh.TenKH_V)) AS TenKH,
           IF(vn, nv.TenKH_V, IFNULL(NULLIF(nv.TenKH_E, ''), nv.TenKH_V)) AS TenNV
    FROM S05T_ThuChiTien h
    LEFT JOIN S00T_KhachHang kh ON kh.MaKH = h.MaKH
    LEFT JOIN S00T_KhachHang nv ON nv.MaKH = h.MaNV
    WHERE h.ID1 = p_ID1 AND h.ThuChi = 'Thu';
END $$

DROP PROCEDURE IF EXISTS S05S_GetDataInfo_ChiTien $$
CREATE PROCEDURE S05S_GetDataInfo_ChiTien(p_ID1 VARCHAR(500), p_lang VARCHAR(500))
BEGIN
    DECLARE vn TINYINT(1) DEFAULT IFNULL(p_lang, '') IN ('', 'v', 'vi');
    SELECT h.*,
           IF(vn, kh.TenKH_V, IFNULL(NULLIF(kh.TenKH_E, ''), kh.TenKH_V)) AS TenKH,
           IF(vn, nv.TenKH_V, IFNULL(NULLIF(nv.TenKH_E, ''), nv.TenKH_V)) AS TenNV
    FROM S05T_ThuChiTien h
    LEFT JOIN S00T_KhachHang kh ON kh.MaKH = h.MaKH
    LEFT JOIN S00T_KhachHang nv ON nv.MaKH = h.MaNV
    WHERE h.ID1 = p_ID1 AND h.ThuChi = 'Chi';
END $$

DROP PROCEDURE IF EXISTS S05S_GetData_ThuTien_TM $$
CREATE PROCEDURE S05S_GetData_ThuTien_TM(p_ID1 VARCHAR(500), p_lang VARCHAR(500))
BEGIN
    DECLARE vn TINYINT(1) DEFAULT IFNULL(p_lang, '') IN ('', 'v', 'vi');
    SELECT i.*,
           IF(vn, p.TenPhi_V, IFNULL(NULLIF(p.TenPhi_E, ''), p.TenPhi_V)) AS TenPhi,
           IF(vn, b.TenBoPhan_V, IFNULL(NULLIF(b.TenBoPhan_E, ''), b.TenBoPhan_V)) AS TenBoPhan
    FROM S05T_ThuChiTien_TM i
    LEFT JOIN S00T_ChiPhi p ON p.MaPhi = i.MaPhi
    LEFT JOIN S00T_BoPhan b ON b.MaBoPhan = i.BoPhan
    WHERE i.ID1 = p_ID1 AND i.ThuChi = 'Thu'
    ORDER BY i.ID;
END $$

DROP PROCEDURE IF EXISTS S05S_GetData_ChiTien_TM $$
CREATE PROCEDURE S05S_GetData_ChiTien_TM(p_ID1 VARCHAR(500), p_lang VARCHAR(500))
BEGIN
    DECLARE vn TINYINT(1) DEFAULT IFNULL(p_lang, '') IN ('', 'v', 'vi');
    SELECT i.*,
           IF(vn, p.TenPhi_V, IFNULL(NULLIF(p.TenPhi_E, ''), p.TenPhi_V)) AS TenPhi,
           IF(vn, b.TenBoPhan_V, IFNULL(NULLIF(b.TenBoPhan_E, ''), b.TenBoPhan_V)) AS TenBoPhan
    FROM S05T_ThuChiTien_TM i
    LEFT JOIN S00T_ChiPhi p ON p.MaPhi = i.MaPhi
    LEFT JOIN S00T_BoPhan b ON b.MaBoPhan = i.BoPhan
    WHERE i.ID1 = p_ID1 AND i.ThuChi = 'Chi'
    ORDER BY i.ID;
END $$

DROP PROCEDURE IF EXISTS S05S_GetData_ThuTien_CN $$
CREATE PROCEDURE S05S_GetData_ThuTien_CN(p_ID1 VARCHAR(500), p_lang VARCHAR(500))
BEGIN
    SELECT i.*
    FROM S05T_ThuChiTien_CN i
    WHERE i.ID1 = p_ID1 AND i.ThuChi = 'Thu'
    ORDER BY i.ID;
END $$

DROP PROCEDURE IF EXISTS S05S_GetData_ChiTien_CN $$
CREATE PROCEDURE S05S_GetData_ChiTien_CN(p_ID1 VARCHAR(500), p_lang VARCHAR(500))
BEGIN
    SELECT i.*
    FROM S05T_ThuChiTien_CN i
    WHERE i.ID1 = p_ID1 AND i.ThuChi = 'Chi'
    ORDER BY i.ID;
END $$

DROP PROCEDURE IF EXISTS S05S_GetData_ThuTien_KH $$
CREATE PROCEDURE S05S_GetData_ThuTien_KH(p_ID1 VARCHAR(500), p_lang VARCHAR(500))
BEGIN
    DECLARE vn TINYINT(1) DEFAULT IFNULL(p_lang, '') IN ('', 'v', 'vi');
    SELECT i.*,
           IF(vn, kh.TenKH_V, IFNULL(NULLIF(kh.TenKH_E, ''), kh.TenKH_V)) AS TenKH
    FROM S05T_ThuChiTien_KH i
    LEFT JOIN S00T_KhachHang kh ON kh.MaKH = i.MaKH
    WHERE i.ID1 = p_ID1 AND i.ThuChi = 'Thu'
    ORDER BY i.ID;
END $$

DROP PROCEDURE IF EXISTS S05S_GetData_ChiTien_KH $$
CREATE PROCEDURE S05S_GetData_ChiTien_KH(p_ID1 VARCHAR(500), p_lang VARCHAR(500))
BEGIN
    DECLARE vn TINYINT(1) DEFAULT IFNULL(p_lang, '') IN ('', 'v', 'vi');
    SELECT i.*,
           IF(vn, kh.TenKH_V, IFNULL(NULLIF(kh.TenKH_E, ''), kh.TenKH_V)) AS TenKH
    FROM S05T_ThuChiTien_KH i
    LEFT JOIN S00T_KhachHang kh ON kh.MaKH = i.MaKH
    WHERE i.ID1 = p_ID1 AND i.ThuChi = 'Chi'
    ORDER BY i.ID;
END $$

-- ---------------------------------------------------------------------------------------------
-- Open invoices of a partner for a debt receipt / payment, in the search box's column order:
-- MaPhieu2 (voucher no.), LoaiCT, SoSeri, SoHoaDon, NgayHoaDon, TienHD, TienCL (still owed),
-- MaPhieu (voucher ID1, matched by S05T_ThuChiTien_CN.MaHD), TienTT (0, filled on the screen).
-- ---------------------------------------------------------------------------------------------

-- Receivables: opening debts (LoaiCT 'CongNoDK', MaPhieu = MaCT) and sale bills (LoaiCT 'HDBH',
-- owed TongTien - TamUng), less what receipts (_CN lines, ThuChi 'Thu') have settled.
DROP PROCEDURE IF EXISTS S05S_GetData_HoaDonChoPhieuThu $$
CREATE PROCEDURE S05S_GetData_HoaDonChoPhieuThu(p_MaKH VARCHAR(500), p_lang VARCHAR(500))
BEGIN
    SELECT d.MaPhieu2, d.LoaiCT, d.SoSeri, d.SoHoaDon, d.NgayHoaDon, d.TienHD,
           d.TienNo - IFNULL(tt.DaTra, 0) AS TienCL, d.MaPhieu, CAST(0 AS DECIMAL(18,4)) AS TienTT
    FROM (
        SELECT c.MaCT AS MaPhieu, c.MaCT AS MaPhieu2, 'CongNoDK' AS LoaiCT, '' AS SoSeri,
               c.MaCT AS SoHoaDon, c.NgayNhap AS NgayHoaDon, c.SoTien AS TienHD, c.SoTien AS TienNo
        FROM S00T_DKCongNoCT c
        WHERE c.MaKH = p_MaKH AND c.LoaiCN = 'PhaiThu'
        UNION ALL
        SELECT h.ID1, h.ID2, 'HDBH', '', h.ID2, h.NgayHT, IFNULL(h.TongTien, 0),
               IFNULL(h.TongTien, 0) - IFNULL(h.TamUng, 0)
        FROM S04T_HOADONBAN_INFO h
        WHERE h.MaKH = p_MaKH AND IFNULL(h.Huy, 0) = 0
    ) d
    LEFT JOIN (
        SELECT i.LoaiCT, i.MaHD, SUM(IFNULL(i.TienTT, 0)) AS DaTra
        FROM S05T_ThuChiTien_CN i
        JOIN S05T_ThuChiTien t ON t.ID1 = i.ID1
        WHERE i.ThuChi = 'Thu' AND IFNULL(i.Huy, 0) = 0 AND IFNULL(t.Huy, 0) = 0
        GROUP BY i.LoaiCT, i.MaHD
    ) tt ON tt.MaHD = d.MaPhieu AND IFNULL(tt.LoaiCT, '') = d.LoaiCT
    WHERE d.TienNo - IFNULL(tt.DaTra, 0) > 0
    ORDER BY d.NgayHoaDon, d.MaPhieu2;
END $$

-- Payables: opening debts (LoaiCT 'CongNoDK') and purchase invoices (LoaiCT 'HDMH', TongTien less
-- the supplier returns whose lines name the invoice in MaHDMua, at the return's tax-inclusive
-- rate), less what payments (_CN lines, ThuChi 'Chi') have settled.
DROP PROCEDURE IF EXISTS S05S_GetData_HoaDonChoPhieuChi $$
CREATE PROCEDURE S05S_GetData_HoaDonChoPhieuChi(p_MaKH VARCHAR(500), p_lang VARCHAR(500))
BEGIN
    SELECT d.MaPhieu2, d.LoaiCT, d.SoSeri, d.SoHoaDon, d.NgayHoaDon, d.TienHD,
           d.TienNo - IFNULL(tt.DaTra, 0) AS TienCL, d.MaPhieu, CAST(0 AS DECIMAL(18,4)) AS TienTT
    FROM (
        SELECT c.MaCT AS MaPhieu, c.MaCT AS MaPhieu2, 'CongNoDK' AS LoaiCT, '' AS SoSeri,
               c.MaCT AS SoHoaDon, c.NgayNhap AS NgayHoaDon, c.SoTien AS TienHD, c.SoTien AS TienNo
        FROM S00T_DKCongNoCT c
        WHERE c.MaKH = p_MaKH AND c.LoaiCN = 'PhaiTra'
        UNION ALL
        SELECT h.ID1, h.ID2, 'HDMH', IFNULL(h.SoSeri, ''), IFNULL(h.SoHoaDon, ''),
               IFNULL(h.NgayHoaDon, h.NgayHT), IFNULL(h.TongTien, 0),
               CAST(IFNULL(h.TongTien, 0) - IFNULL((
                   SELECT SUM(IFNULL(ri.ThanhTien, 0)
                              * IF(IFNULL(rh.TienHang, 0) <> 0, IFNULL(rh.TongTien, 0) / rh.TienHang, 1))
                   FROM S03T_PhieuTraHangNCC_ITEM ri
                   JOIN S03T_PhieuTraHangNCC_INFO rh ON rh.ID1 = ri.ID1
                   WHERE ri.MaHDMua = h.ID1 AND IFNULL(ri.Huy, 0) = 0 AND IFNULL(rh.Huy, 0) = 0), 0)
               AS DECIMAL(18,4))
        FROM S03T_HoaDonMua_INFO h
        WHERE h.MaKH = p_MaKH AND IFNULL(h.Huy, 0) = 0
    ) d
    LEFT JOIN (
        SELECT i.LoaiCT, i.MaHD, SUM(IFNULL(i.TienTT, 0)) AS DaTra
        FROM S05T_ThuChiTien_CN i
        JOIN S05T_ThuChiTien t ON t.ID1 = i.ID1
        WHERE i.ThuChi = 'Chi' AND IFNULL(i.Huy, 0) = 0 AND IFNULL(t.Huy, 0) = 0
        GROUP BY i.LoaiCT, i.MaHD
    ) tt ON tt.MaHD = d.MaPhieu AND IFNULL(tt.LoaiCT, '') = d.LoaiCT
    WHERE d.TienNo - IFNULL(tt.DaTra, 0) > 0
    ORDER BY d.NgayHoaDon, d.MaPhieu2;
END $$

-- ---------------------------------------------------------------------------------------------
-- Lists
-- ---------------------------------------------------------------------------------------------

-- Receipts and payments together. LoaiHT 'TM' when the payment type is cash, else 'NH' (the
-- screens open the voucher in that mode). @Loai 0 grid, 1 export (same columns).
DROP PROCEDURE IF EXISTS S05S_GetList_CTTien $$
CREATE PROCEDURE S05S_GetList_CTTien(p_TuNgay VARCHAR(500), p_DenNgay VARCHAR(500),
    p_LoaiPhieu VARCHAR(500), p_MaPhieu VARCHAR(500), p_HinhThuc VARCHAR(500),
    p_MaNV VARCHAR(500), p_MaKH VARCHAR(500), p_lang VARCHAR(500), p_Loai VARCHAR(500))
BEGIN
    CALL S05S_ListVouchers(p_TuNgay, p_DenNgay, NULL, p_LoaiPhieu, p_MaPhieu, p_HinhThuc, p_MaNV,
                           p_MaKH, NULL, p_lang);
END $$

DROP PROCEDURE IF EXISTS S05S_GetList_PhieuThuTien $$
CREATE PROCEDURE S05S_GetList_PhieuThuTien(p_TuNgay VARCHAR(500), p_DenNgay VARCHAR(500),
    p_LoaiPhieu VARCHAR(500), p_MaPhieu VARCHAR(500), p_HinhThuc VARCHAR(500),
    p_MaNV VARCHAR(500), p_MaKH VARCHAR(500), p_LoaiHT VARCHAR(500), p_lang VARCHAR(500),
    p_Loai VARCHAR(500))
BEGIN
    CALL S05S_ListVouchers(p_TuNgay, p_DenNgay, 'Thu', p_LoaiPhieu, p_MaPhieu, p_HinhThuc, p_MaNV,
                           p_MaKH, p_LoaiHT, p_lang);
END $$

DROP PROCEDURE IF EXISTS S05S_GetList_PhieuChiTien $$
CREATE PROCEDURE S05S_GetList_PhieuChiTien(p_TuNgay VARCHAR(500), p_DenNgay VARCHAR(500),
    p_LoaiPhieu VARCHAR(500), p_MaPhieu VARCHAR(500), p_HinhThuc VARCHAR(500),
    p_MaNV VARCHAR(500), p_MaKH VARCHAR(500), p_LoaiHT VARCHAR(500), p_lang VARCHAR(500),
    p_Loai VARCHAR(500))
BEGIN
    CALL S05S_ListVouchers(p_TuNgay, p_DenNgay, 'Chi', p_LoaiPhieu, p_MaPhieu, p_HinhThuc, p_MaNV,
                           p_MaKH, p_LoaiHT, p_lang);
END $$

-- Shared body of the three voucher lists (not called by the program itself).
DROP PROCEDURE IF EXISTS S05S_ListVouchers $$
CREATE PROCEDURE S05S_ListVouchers(p_TuNgay VARCHAR(500), p_DenNgay VARCHAR(500),
    p_ThuChi VARCHAR(500), p_LoaiPhieu VARCHAR(500), p_MaPhieu VARCHAR(500),
    p_HinhThuc VARCHAR(500), p_MaNV VARCHAR(500), p_MaKH VARCHAR(500), p_LoaiHT VARCHAR(500),
    p_lang VARCHAR(500))
BEGIN
    DECLARE vn TINYINT(1) DEFAULT IFNULL(p_lang, '') IN ('', 'v', 'vi');
    DECLARE d1 DATE DEFAULT CAST(NULLIF(TRIM(p_TuNgay), '') AS DATE);
    DECLARE d2 DATE DEFAULT CAST(NULLIF(TRIM(p_DenNgay), '') AS DATE);
    SELECT h.ID1, h.ID2, h.ThuChi, h.LoaiPhieu,
           IF(h.ThuChi = 'Thu',
              CASE h.LoaiPhieu WHEN 'TTK' THEN IF(vn, 'Thu tiền khác', 'Other receipt')
                               WHEN 'TCN' THEN IF(vn, 'Thu công nợ', 'Debt collection')
                               WHEN 'TKH' THEN IF(vn, 'Thu tiền khách hàng', 'Receipt from partner')
                               ELSE h.LoaiPhieu END,
              CASE h.LoaiPhieu WHEN 'CTK' THEN IF(vn, 'Chi tiền khác', 'Other payment')
                               WHEN 'CCN' THEN IF(vn, 'Chi trả công nợ', 'Debt payment')
                               WHEN 'CKH' THEN IF(vn, 'Chi tiền khách hàng', 'Payment to partner')
                               ELSE h.LoaiPhieu END) AS TenLoaiPhieu,
           h.HinhThuc,
           IF(vn, ht.Ten_V, IFNULL(NULLIF(ht.Ten_E, ''), ht.Ten_V)) AS TenHinhThuc,
           IF(IFNULL(h.HinhThuc, '') = '' OR h.HinhThuc = 'TM' OR ht.Loai = 'TM', 'TM', 'NH') AS LoaiHT,
           h.NgayLap, h.NgayHT, h.MaNV,
           IF(vn, nv.TenKH_V, IFNULL(NULLIF(nv.TenKH_E, ''), nv.TenKH_V)) AS TenNV,
           h.MaKH,
           IF(vn, kh.TenKH_V, IFNULL(NULLIF(kh.TenKH_E, ''), kh.TenKH_V)) AS TenKH,
           h.NguoiNop, h.DiaChi, h.DienThoai, h.LyDo, h.ThueSuat,
           h.TongTien, h.TienThue, h.TongThanhToan, h.TienPhanBo, h.KhoaSo
    FROM S05T_ThuChiTien h
    LEFT JOIN S00T_HinhThucTT ht ON ht.Ma = h.HinhThuc
    LEFT JOIN S00T_KhachHang nv ON nv.MaKH = h.MaNV
    LEFT JOIN S00T_KhachHang kh ON kh.MaKH = h.MaKH
    WHERE IFNULL(h.Huy, 0) = 0
      AND (IFNULL(p_ThuChi, '') = '' OR h.ThuChi = p_ThuChi)
      AND (d1 IS NULL OR h.NgayHT >= d1)
      AND (d2 IS NULL OR h.NgayHT < d2 + INTERVAL 1 DAY)
      AND (IFNULL(p_LoaiPhieu, '') = '' OR h.LoaiPhieu = p_LoaiPhieu)
      AND (IFNULL(p_MaPhieu, '') = '' OR h.ID1 = p_MaPhieu OR h.ID2 LIKE CONCAT('%', p_MaPhieu, '%'))
      AND (IFNULL(p_HinhThuc, '') = '' OR h.HinhThuc = p_HinhThuc)
      AND (IFNULL(p_MaNV, '') = '' OR h.MaNV = p_MaNV)
      AND (IFNULL(p_MaKH, '') = '' OR h.MaKH = p_MaKH)
      AND (IFNULL(p_LoaiHT, '') = ''
           OR p_LoaiHT = IF(IFNULL(h.HinhThuc, '') = '' OR h.HinhThuc = 'TM' OR ht.Loai = 'TM', 'TM', 'NH'))
    ORDER BY h.NgayHT, h.ID2;
END $$

-- Deposit receipts (LoaiPhieu @LoaiPhieu, e.g. TTK, paid in @LoaiHT, e.g. TM) of a bill or booking:
-- Field2 = bill/booking no. (@SoHD), Field4 = area (@MaKV), Field5 = table/room (@MaPhong). An empty
-- filter means all; @MaNV / @User / @CaLV do not narrow the list (any cashier sees a table's
-- deposits).
DROP PROCEDURE IF EXISTS S05S_GetList_PhieuDatCoc $$
CREATE PROCEDURE S05S_GetList_PhieuDatCoc(p_LoaiPhieu VARCHAR(500), p_LoaiHT VARCHAR(500),
    p_MaNV VARCHAR(500), p_MaKH VARCHAR(500), p_User VARCHAR(500), p_CaLV VARCHAR(500),
    p_MaKV VARCHAR(500), p_SoHD VARCHAR(500), p_MaPhong VARCHAR(500), p_lang VARCHAR(500),
    p_Loai INT)
BEGIN
    DECLARE vn TINYINT(1) DEFAULT IFNULL(p_lang, '') IN ('', 'v', 'vi');
    SELECT h.ID1, h.ID2, h.NgayLap, h.NgayHT, h.MaKH,
           IF(vn, kh.TenKH_V, IFNULL(NULLIF(kh.TenKH_E, ''), kh.TenKH_V)) AS TenKH,
           h.MaNV,
           IF(vn, nv.TenKH_V, IFNULL(NULLIF(nv.TenKH_E, ''), nv.TenKH_V)) AS TenNV,
           h.DiaChi, h.DienThoai, h.LyDo, h.TongTien, h.TongThanhToan,
           h.Field2 AS SoHD, h.Field4 AS MaKV, h.Field5 AS MaBan
    FROM S05T_ThuChiTien h
    LEFT JOIN S00T_KhachHang kh ON kh.MaKH = h.MaKH
    LEFT JOIN S00T_KhachHang nv ON nv.MaKH = h.MaNV
    WHERE h.ThuChi = 'Thu' AND IFNULL(h.Huy, 0) = 0
      AND (IFNULL(p_LoaiPhieu, '') = '' OR h.LoaiPhieu = p_LoaiPhieu)
      AND (IFNULL(p_LoaiHT, '') = '' OR h.HinhThuc = p_LoaiHT)
      AND (IFNULL(p_MaKH, '') = '' OR h.MaKH = p_MaKH)
      AND (IFNULL(p_MaKV, '') = '' OR h.Field4 = p_MaKV)
      AND (IFNULL(p_MaPhong, '') = '' OR h.Field5 = p_MaPhong)
      AND (IFNULL(p_SoHD, '') = '' OR h.Field2 = p_SoHD)
    ORDER BY h.NgayLap, h.ID2;
END $$

-- Depreciation: assets whose life (NgayBD..NgayKT) overlaps the period, by department and name.
-- The screen saves the rows back with UpdateTable.
DROP PROCEDURE IF EXISTS S05S_GetData_KhauHaoTS $$
CREATE PROCEDURE S05S_GetData_KhauHaoTS(p_TuNgay VARCHAR(500), p_DenNgay VARCHAR(500),
    p_BoPhan VARCHAR(500), p_TenTS VARCHAR(500), p_lang VARCHAR(500))
BEGIN
    DECLARE vn TINYINT(1) DEFAULT IFNULL(p_lang, '') IN ('', 'v', 'vi');
    DECLARE d1 DATE DEFAULT CAST(NULLIF(TRIM(p_TuNgay), '') AS DATE);
    DECLARE d2 DATE DEFAULT CAST(NULLIF(TRIM(p_DenNgay), '') AS DATE);
    SELECT t.*,
           IF(vn, b.TenBoPhan_V, IFNULL(NULLIF(b.TenBoPhan_E, ''), b.TenBoPhan_V)) AS TenBoPhan
    FROM S05T_KhauHaoTS t
    LEFT JOIN S00T_BoPhan b ON b.MaBoPhan = t.BoPhan
    WHERE (d2 IS NULL OR t.NgayBD IS NULL OR t.NgayBD < d2 + INTERVAL 1 DAY)
      AND (d1 IS NULL OR t.NgayKT IS NULL OR t.NgayKT >= d1)
      AND (IFNULL(p_BoPhan, '') = '' OR t.BoPhan = p_BoPhan)
      AND (IFNULL(p_TenTS, '') = ''
           OR t.TenTS_V LIKE CONCAT('%', p_TenTS, '%') OR t.TenTS_E LIKE CONCAT('%', p_TenTS, '%')
           OR t.MaTS LIKE CONCAT('%', p_TenTS, '%'))
    ORDER BY t.NgayBD, t.MaTS;
END $$

DELIMITER ;
