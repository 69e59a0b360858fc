-- EvnoNor database: scalar functions (MariaDB dialect). The code calls them as dbo.<name>(...) inside
-- SQL text; the bridge drops "dbo.". Dates come as text ('yyyy-MM-dd' or 'yyyy-MM-dd HH:mm:ss').

SET NAMES utf8mb4;

DELIMITER $$

-- 1 when the table has an open bill or a booking still waiting (TrangThai 0).
DROP FUNCTION IF EXISTS S00F_KiemTraBanDangDat $$
CREATE FUNCTION S00F_KiemTraBanDangDat(p_MaBan VARCHAR(500), p_MaKV VARCHAR(500))
RETURNS TINYINT(1)
NOT DETERMINISTIC
READS SQL DATA
BEGIN
    IF EXISTS (SELECT 1 FROM S04T_HOADONBAN_INFO_tmp
               WHERE MaBan = p_MaBan AND MaKV = p_MaKV AND IFNULL(Huy, 0) = 0)
       OR EXISTS (SELECT 1 FROM S04T_DATPHONG
                  WHERE MaBan = p_MaBan AND MaKV = p_MaKV AND IFNULL(TrangThai, 0) = 0) THEN
        RETURN 1;
    END IF;
    RETURN 0;
END $$

-- Bill printer of an area; '' when none.
DROP FUNCTION IF EXISTS S00F_GetMayIn_KhuVuc $$
CREATE FUNCTION S00F_GetMayIn_KhuVuc(p_AreaID VARCHAR(500))
RETURNS VARCHAR(255)
NOT DETERMINISTIC
READS SQL DATA
BEGIN
    RETURN IFNULL((SELECT MayIn FROM S00T_KhuVuc WHERE MaKV = p_AreaID LIMIT 1), '');
END $$

-- 1 when hourly billing is on (system parameter TinhTienGio, else isTinhTienGio).
DROP FUNCTION IF EXISTS S00F_KiemTraTinhTienGio $$
CREATE FUNCTION S00F_KiemTraTinhTienGio()
RETURNS INT
NOT DETERMINISTIC
READS SQL DATA
BEGIN
    DECLARE v VARCHAR(1000);
    SET v = (SELECT GiaTri FROM S00T_HeThong WHERE MaTS = 'TinhTienGio' LIMIT 1);
    IF v IS NULL THEN
        SET v = (SELECT GiaTri FROM S00T_HeThong WHERE MaTS = 'isTinhTienGio' LIMIT 1);
    END IF;
    RETURN IF(TRIM(IFNULL(v, '')) = '1', 1, 0);
END $$

-- Balance of a cash/bank fund (payment type) before a date: opening balances, receipts less payments
-- (not cancelled), transfers between funds in and out.
DROP FUNCTION IF EXISTS S10F_TonTien_SoQuy $$
CREATE FUNCTION S10F_TonTien_SoQuy(p_Ngay VARCHAR(500), p_HinhThuc VARCHAR(500))
RETURNS DECIMAL(18,4)
NOT DETERMINISTIC
READS SQL DATA
BEGIN
    DECLARE d DATE DEFAULT CAST(NULLIF(p_Ngay, '') AS DATE);
    DECLARE v DECIMAL(18,4) DEFAULT 0;
    IF d IS NULL THEN
        RETURN 0;
    END IF;
    SET v = IFNULL((SELECT SUM(GiaTri) FROM S00T_DKTien
                    WHERE MaHTTToan = p_HinhThuc AND NgayNhap < d), 0)
          + IFNULL((SELECT SUM(IF(ThuChi = 'Thu', 1, -1) * IFNULL(TongThanhToan, 0)) FROM S05T_ThuChiTien
                    WHERE HinhThuc = p_HinhThuc AND IFNULL(Huy, 0) = 0 AND NgayHT < d), 0)
          + IFNULL((SELECT SUM(SoTienChi) FROM S05T_QuanLyNganQuy
                    WHERE ChiDenNganQuy = p_HinhThuc AND IFNULL(Huy, 0) = 0 AND NgayHT < d), 0)
          - IFNULL((SELECT SUM(SoTienChi) FROM S05T_QuanLyNganQuy
                    WHERE ChiTuNganQuy = p_HinhThuc AND IFNULL(Huy, 0) = 0 AND NgayHT < d), 0);
    RETURN v;
END $$

-- Receivable of a customer before a date: opening debts (PhaiThu), the unpaid part of sale bills
-- (TongTien - TamUng), less debt receipts (TCN, on the header) and customer receipts (TKH, per line).
DROP FUNCTION IF EXISTS S10F_LayCongNoDK_PhaiThu $$
CREATE FUNCTION S10F_LayCongNoDK_PhaiThu(p_MaKH VARCHAR(500), p_TuNgay VARCHAR(500))
RETURNS DECIMAL(18,4)
NOT DETERMINISTIC
READS SQL DATA
BEGIN
    DECLARE d DATE DEFAULT CAST(NULLIF(p_TuNgay, '') AS DATE);
    IF d IS NULL THEN
        RETURN 0;
    END IF;
    RETURN IFNULL((SELECT SUM(SoTien) FROM S00T_DKCongNoCT
                   WHERE MaKH = p_MaKH AND LoaiCN = 'PhaiThu' AND NgayNhap < d), 0)
         + IFNULL((SELECT SUM(IFNULL(TongTien, 0) - IFNULL(TamUng, 0)) FROM S04T_HOADONBAN_INFO
                   WHERE MaKH = p_MaKH AND IFNULL(Huy, 0) = 0 AND NgayHT < d), 0)
         - IFNULL((SELECT SUM(TongThanhToan) FROM S05T_ThuChiTien
                   WHERE MaKH = p_MaKH AND ThuChi = 'Thu' AND LoaiPhieu = 'TCN'
                     AND IFNULL(Huy, 0) = 0 AND NgayHT < d), 0)
         - IFNULL((SELECT SUM(k.TongTien) FROM S05T_ThuChiTien_KH k
                   JOIN S05T_ThuChiTien t ON t.ID1 = k.ID1
                   WHERE k.MaKH = p_MaKH AND t.ThuChi = 'Thu' AND t.LoaiPhieu = 'TKH'
                     AND IFNULL(t.Huy, 0) = 0 AND IFNULL(k.Huy, 0) = 0 AND t.NgayHT < d), 0);
END $$

-- Payable to a supplier before a date: opening debts (PhaiTra), purchase invoices less returns to
-- the supplier, less debt payments (CCN, on the header) and payments per partner (CKH, per line).
DROP FUNCTION IF EXISTS S10F_LayCongNoDK_PhaiTra $$
CREATE FUNCTION S10F_LayCongNoDK_PhaiTra(p_MaKH VARCHAR(500), p_TuNgay VARCHAR(500))
RETURNS DECIMAL(18,4)
NOT DETERMINISTIC
READS SQL DATA
BEGIN
    DECLARE d DATE DEFAULT CAST(NULLIF(p_TuNgay, '') AS DATE);
    IF d IS NULL THEN
        RETURN 0;
    END IF;
    RETURN IFNULL((SELECT SUM(SoTien) FROM S00T_DKCongNoCT
                   WHERE MaKH = p_MaKH AND LoaiCN = 'PhaiTra' AND NgayNhap < d), 0)
         + IFNULL((SELECT SUM(TongTien) FROM S03T_HoaDonMua_INFO
                   WHERE MaKH = p_MaKH AND IFNULL(Huy, 0) = 0 AND NgayHT < d), 0)
         - IFNULL((SELECT SUM(TongTien) FROM S03T_PhieuTraHangNCC_INFO
                   WHERE MaKH = p_MaKH AND IFNULL(Huy, 0) = 0 AND NgayHT < d), 0)
         - IFNULL((SELECT SUM(TongThanhToan) FROM S05T_ThuChiTien
                   WHERE MaKH = p_MaKH AND ThuChi = 'Chi' AND LoaiPhieu = 'CCN'
                     AND IFNULL(Huy, 0) = 0 AND NgayHT < d), 0)
         - IFNULL((SELECT SUM(k.TongTien) FROM S05T_ThuChiTien_KH k
                   JOIN S05T_ThuChiTien t ON t.ID1 = k.ID1
                   WHERE k.MaKH = p_MaKH AND t.ThuChi = 'Chi' AND t.LoaiPhieu = 'CKH'
                     AND IFNULL(t.Huy, 0) = 0 AND IFNULL(k.Huy, 0) = 0 AND t.NgayHT < d), 0);
END $$

-- Quantity of an item in a warehouse ('' = all) before a date: opening stock, stock receipts and issues,
-- transfers in and out, purchases, returns to suppliers, and sales of goods (dishes leave stock
-- through their raw-material issue vouchers).
DROP FUNCTION IF EXISTS S10F_TinhSLTonKho_DK $$
CREATE FUNCTION S10F_TinhSLTonKho_DK(p_TuNgay VARCHAR(500), p_MaHang VARCHAR(500), p_MaKho VARCHAR(500))
RETURNS DECIMAL(18,4)
NOT DETERMINISTIC
READS SQL DATA
BEGIN
    DECLARE d DATE DEFAULT CAST(NULLIF(p_TuNgay, '') AS DATE);
    IF d IS NULL THEN
        RETURN 0;
    END IF;
    RETURN IFNULL((SELECT SUM(SoLuong) FROM S00T_DKTonKho
                   WHERE MaHang = p_MaHang AND p_MaKho IN ('', MaKho) AND NgayNhap < d), 0)
         + IFNULL((SELECT SUM(CASE
                                  WHEN h.LoaiNX = 0 AND p_MaKho IN ('', i.MaKho) THEN i.SoLuong
                                  WHEN h.LoaiNX = 1 AND p_MaKho IN ('', i.MaKho) THEN -i.SoLuong
                                  WHEN h.LoaiNX = 2 THEN IF(h.KhoNhap = p_MaKho, i.SoLuong, 0)
                                                       - IF(h.KhoXuat = p_MaKho, i.SoLuong, 0)
                                  ELSE 0 END)
                   FROM S01T_PhieuNXCKho_ITEM i
                   JOIN S01T_PhieuNXCKho_INFO h ON h.ID1 = i.ID1
                   WHERE i.MaHang = p_MaHang AND IFNULL(h.Huy, 0) = 0 AND IFNULL(i.Huy, 0) = 0
                     AND h.NgayHT < d), 0)
         + IFNULL((SELECT SUM(i.SoLuong) FROM S03T_HoaDonMua_ITEM i
                   JOIN S03T_HoaDonMua_INFO h ON h.ID1 = i.ID1
                   WHERE i.MaHang = p_MaHang AND p_MaKho IN ('', IFNULL(i.MaKho, h.MaKho))
                     AND IFNULL(h.Huy, 0) = 0 AND IFNULL(i.Huy, 0) = 0 AND h.NgayHT < d), 0)
         - IFNULL((SELECT SUM(i.SoLuong) FROM S03T_PhieuTraHangNCC_ITEM i
                   JOIN S03T_PhieuTraHangNCC_INFO h ON h.ID1 = i.ID1
                   WHERE i.MaHang = p_MaHang AND p_MaKho IN ('', IFNULL(i.MaKho, h.MaKho))
                     AND IFNULL(h.Huy, 0) = 0 AND IFNULL(i.Huy, 0) = 0 AND h.NgayHT < d), 0)
         - IFNULL((SELECT SUM(i.SoLuong) FROM S04T_HOADONBAN_ITEM i
                   JOIN S04T_HOADONBAN_INFO h ON h.ID1 = i.ID1
                   JOIN S00T_HangHoa g ON g.MaHang = i.MaHang
                   WHERE i.MaHang = p_MaHang AND p_MaKho IN ('', i.MaKho) AND IFNULL(g.LoaiHH, 0) <> 0
                     AND IFNULL(h.Huy, 0) = 0 AND IFNULL(i.Huy, 0) = 0 AND h.NgayHT < d), 0);
END $$

DELIMITER ;
