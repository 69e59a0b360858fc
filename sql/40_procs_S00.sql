-- EvnoNor database: procedures of the catalogue / lookup / POS-helper layer (S00S_, CF01S_,
-- Delete_SaleInvoiceTemp, SYS_GetCodeName_PPTinhGiaVon), MariaDB dialect.
-- Parameters are the code's T-SQL names with "@" replaced by "p_", declared in the order of the
-- call sites (calls written as text pass their arguments by position). The data layer passes NULL for
-- a parameter the caller leaves out. Names follow @lang: 'v' / 'vi' (or none) Vietnamese (_V),
-- anything else English (_E, falling back to _V when empty). Dates come as text
-- ('yyyy-MM-dd' or 'yyyy-MM-dd HH:mm:ss').

SET NAMES utf8mb4;

DELIMITER $$

-- ---------------------------------------------------------------------------------------------
-- Lookups (Code, Name)
-- ---------------------------------------------------------------------------------------------

DROP PROCEDURE IF EXISTS S00S_GetCodeName_BangGia $$
CREATE PROCEDURE S00S_GetCodeName_BangGia(IN p_lang VARCHAR(500))
BEGIN
    SELECT MaBG AS Code,
           IF(IFNULL(p_lang, '') IN ('', 'v', 'vi'), TenBG_V, IFNULL(NULLIF(TenBG_E, ''), TenBG_V)) AS Name
    FROM S00T_DMBangGia
    ORDER BY STTu, MaBG;
END $$

DROP PROCEDURE IF EXISTS S00S_GetCodeName_HangHoa $$
CREATE PROCEDURE S00S_GetCodeName_HangHoa(IN p_lang VARCHAR(500))
BEGIN
    SELECT MaHang AS Code,
           IF(IFNULL(p_lang, '') IN ('', 'v', 'vi'), TenHang_V, IFNULL(NULLIF(TenHang_E, ''), TenHang_V)) AS Name
    FROM S00T_HangHoa
    WHERE IFNULL(SuDung, 1) = 1
    ORDER BY STTu, MaHang;
END $$

-- Goods and raw materials (items kept in stock).
DROP PROCEDURE IF EXISTS S00S_GetCodeName_HangHoa_NVL $$
CREATE PROCEDURE S00S_GetCodeName_HangHoa_NVL(IN p_lang VARCHAR(500))
BEGIN
    SELECT MaHang AS Code,
           IF(IFNULL(p_lang, '') IN ('', 'v', 'vi'), TenHang_V, IFNULL(NULLIF(TenHang_E, ''), TenHang_V)) AS Name
    FROM S00T_HangHoa
    WHERE IFNULL(SuDung, 1) = 1 AND (IFNULL(LoaiHH, 0) IN (1, 2) OR IFNULL(TinhTonKho, 0) = 1)
    ORDER BY STTu, MaHang;
END $$

-- Sellable items: finished dishes and goods.
DROP PROCEDURE IF EXISTS S00S_GetCodeName_HangHoa_ThanhPham $$
CREATE PROCEDURE S00S_GetCodeName_HangHoa_ThanhPham(IN p_lang VARCHAR(500))
BEGIN
    SELECT MaHang AS Code,
           IF(IFNULL(p_lang, '') IN ('', 'v', 'vi'), TenHang_V, IFNULL(NULLIF(TenHang_E, ''), TenHang_V)) AS Name
    FROM S00T_HangHoa
    WHERE IFNULL(SuDung, 1) = 1 AND IFNULL(LoaiHH, 0) IN (0, 1)
    ORDER BY STTu, MaHang;
END $$

-- Payment types; p_Loai '' / NULL all, 'TM' cash, 'NH' bank.
DROP PROCEDURE IF EXISTS S00S_GetCodeName_HinhThucTT $$
CREATE PROCEDURE S00S_GetCodeName_HinhThucTT(IN p_lang VARCHAR(500), IN p_Loai VARCHAR(500))
BEGIN
    SELECT Ma AS Code,
           IF(IFNULL(p_lang, '') IN ('', 'v', 'vi'), Ten_V, IFNULL(NULLIF(Ten_E, ''), Ten_V)) AS Name
    FROM S00T_HinhThucTT
    WHERE IFNULL(p_Loai, '') = '' OR Loai = p_Loai
    ORDER BY IF(Loai = 'TM', 0, 1), Ma;
END $$

DROP PROCEDURE IF EXISTS S00S_GetCodeName_KhoMacDinh $$
CREATE PROCEDURE S00S_GetCodeName_KhoMacDinh(IN p_lang VARCHAR(500))
BEGIN
    SELECT MaKho AS Code,
           IF(IFNULL(p_lang, '') IN ('', 'v', 'vi'), TenKho_V, IFNULL(NULLIF(TenKho_E, ''), TenKho_V)) AS Name
    FROM S00T_DMKho
    WHERE IFNULL(KhoMacDinh, 0) = 1
    ORDER BY MaKho;
END $$

DROP PROCEDURE IF EXISTS S00S_GetCodeName_KhuVuc $$
CREATE PROCEDURE S00S_GetCodeName_KhuVuc(IN p_lang VARCHAR(500))
BEGIN
    SELECT MaKV AS Code,
           IF(IFNULL(p_lang, '') IN ('', 'v', 'vi'), TenKV_V, IFNULL(NULLIF(TenKV_E, ''), TenKV_V)) AS Name
    FROM S00T_KhuVuc
    WHERE IFNULL(SuDung, 1) = 1
    ORDER BY STTu, MaKV;
END $$

-- Areas offered as target of a move (p_Type 0: areas with a free table) or a merge (p_Type 1: areas
-- with a table that has an open bill).
DROP PROCEDURE IF EXISTS S00S_GetCodeName_KhuVuc_Chuyen_Doi $$
CREATE PROCEDURE S00S_GetCodeName_KhuVuc_Chuyen_Doi(IN p_Type INT, IN p_lang VARCHAR(500))
BEGIN
    SET p_Type = IFNULL(p_Type, 0);
    SELECT k.MaKV AS Code,
           IF(IFNULL(p_lang, '') IN ('', 'v', 'vi'), k.TenKV_V, IFNULL(NULLIF(k.TenKV_E, ''), k.TenKV_V)) AS Name
    FROM S00T_KhuVuc k
    WHERE IFNULL(k.SuDung, 1) = 1
      AND EXISTS (SELECT 1 FROM S00T_Ban b
                  WHERE b.MaKV = k.MaKV
                    AND (EXISTS (SELECT 1 FROM S04T_HOADONBAN_INFO_tmp h
                                 WHERE h.MaKV = b.MaKV AND h.MaBan = b.MaBan AND IFNULL(h.Huy, 0) = 0)) = (p_Type = 1))
    ORDER BY k.STTu, k.MaKV;
END $$

DROP PROCEDURE IF EXISTS S00S_GetCodeName_LoaiCN $$
CREATE PROCEDURE S00S_GetCodeName_LoaiCN(IN p_lang VARCHAR(500))
BEGIN
    SELECT 'PhaiThu' AS Code, IF(IFNULL(p_lang, '') IN ('', 'v', 'vi'), 'Phải thu', 'Receivable') AS Name
    UNION ALL
    SELECT 'PhaiTra', IF(IFNULL(p_lang, '') IN ('', 'v', 'vi'), 'Phải trả', 'Payable');
END $$

-- Stock voucher kinds of a group: 'PNK' receipts, 'PXK' issues.
DROP PROCEDURE IF EXISTS S00S_GetCodeName_LoaiChungTu $$
CREATE PROCEDURE S00S_GetCodeName_LoaiChungTu(IN p_Nhom VARCHAR(500), IN p_lang VARCHAR(500))
BEGIN
    DECLARE vi TINYINT(1) DEFAULT IFNULL(p_lang, '') IN ('', 'v', 'vi');
    SELECT Code, IF(vi, Ten_V, Ten_E) AS Name
    FROM (SELECT 'PNK' AS Nhom, 1 AS STTu, 'NK' AS Code, 'Nhập kho' AS Ten_V, 'Stock receipt' AS Ten_E
          UNION ALL SELECT 'PNK', 2, 'NHH', 'Nhập kho từ kiểm kê', 'Receipt from stock count'
          UNION ALL SELECT 'PXK', 1, 'XK', 'Xuất kho', 'Stock issue'
          UNION ALL SELECT 'PXK', 2, 'XHH', 'Xuất kho từ kiểm kê', 'Issue from stock count') t
    WHERE IFNULL(p_Nhom, '') = '' OR t.Nhom = p_Nhom
    ORDER BY t.Nhom, t.STTu;
END $$

-- Cash voucher kinds; p_ThuChi 'Thu' receipts, 'Chi' payments, '' / NULL all.
DROP PROCEDURE IF EXISTS S00S_GetCodeName_LoaiPhieuTC $$
CREATE PROCEDURE S00S_GetCodeName_LoaiPhieuTC(IN p_lang VARCHAR(500), IN p_ThuChi VARCHAR(500))
BEGIN
    DECLARE vi TINYINT(1) DEFAULT IFNULL(p_lang, '') IN ('', 'v', 'vi');
    SELECT Code, IF(vi, Ten_V, Ten_E) AS Name
    FROM (SELECT 'Thu' AS ThuChi, 1 AS STTu, 'TTK' AS Code, 'Thu tiền khác' AS Ten_V, 'Other receipt' AS Ten_E
          UNION ALL SELECT 'Thu', 2, 'TCN', 'Thu công nợ', 'Debt collection'
          UNION ALL SELECT 'Thu', 3, 'TKH', 'Thu tiền khách hàng', 'Receipt from partner'
          UNION ALL SELECT 'Chi', 4, 'CTK', 'Chi tiền khác', 'Other payment'
          UNION ALL SELECT 'Chi', 5, 'CCN', 'Chi trả công nợ', 'Debt payment'
          UNION ALL SELECT 'Chi', 6, 'CKH', 'Chi tiền khách hàng', 'Payment to partner') t
    WHERE IFNULL(p_ThuChi, '') = '' OR t.ThuChi = p_ThuChi
    ORDER BY t.STTu;
END $$

-- Finished dishes (recipe heads).
DROP PROCEDURE IF EXISTS S00S_GetCodeName_Mon $$
CREATE PROCEDURE S00S_GetCodeName_Mon(IN p_lang VARCHAR(500))
BEGIN
    SELECT MaHang AS Code,
           IF(IFNULL(p_lang, '') IN ('', 'v', 'vi'), TenHang_V, IFNULL(NULLIF(TenHang_E, ''), TenHang_V)) AS Name
    FROM S00T_HangHoa
    WHERE IFNULL(SuDung, 1) = 1 AND IFNULL(LoaiHH, 0) = 0 AND MaHang NOT IN ('TienGio', 'TienGio2')
    ORDER BY STTu, MaHang;
END $$

-- Raw materials (recipe lines).
DROP PROCEDURE IF EXISTS S00S_GetCodeName_NVL $$
CREATE PROCEDURE S00S_GetCodeName_NVL(IN p_lang VARCHAR(500))
BEGIN
    SELECT MaHang AS Code,
           IF(IFNULL(p_lang, '') IN ('', 'v', 'vi'), TenHang_V, IFNULL(NULLIF(TenHang_E, ''), TenHang_V)) AS Name
    FROM S00T_HangHoa
    WHERE IFNULL(SuDung, 1) = 1 AND IFNULL(LoaiHH, 0) = 2
    ORDER BY STTu, MaHang;
END $$

DROP PROCEDURE IF EXISTS S00S_GetCodeName_NhomHang $$
CREATE PROCEDURE S00S_GetCodeName_NhomHang(IN p_lang VARCHAR(500))
BEGIN
    SELECT MaNhom AS Code,
           IF(IFNULL(p_lang, '') IN ('', 'v', 'vi'), TenNhom_V, IFNULL(NULLIF(TenNhom_E, ''), TenNhom_V)) AS Name
    FROM S00T_NhomHang
    ORDER BY STTu, MaNhom;
END $$

DROP PROCEDURE IF EXISTS S00S_GetCodeName_NhomHangCha $$
CREATE PROCEDURE S00S_GetCodeName_NhomHangCha(IN p_lang VARCHAR(500))
BEGIN
    SELECT MaNhomCha AS Code,
           IF(IFNULL(p_lang, '') IN ('', 'v', 'vi'), TenNhomCha_V, IFNULL(NULLIF(TenNhomCha_E, ''), TenNhomCha_V)) AS Name
    FROM S00T_NhomHangCha
    ORDER BY STTu, MaNhomCha;
END $$

-- Rooms / tables for bookings; Name = the area's name.
DROP PROCEDURE IF EXISTS S00S_GetCodeName_Phong $$
CREATE PROCEDURE S00S_GetCodeName_Phong(IN p_lang VARCHAR(500))
BEGIN
    SELECT b.MaBan AS Code,
           IF(IFNULL(p_lang, '') IN ('', 'v', 'vi'), k.TenKV_V, IFNULL(NULLIF(k.TenKV_E, ''), k.TenKV_V)) AS Name
    FROM S00T_Ban b
    LEFT JOIN S00T_KhuVuc k ON k.MaKV = b.MaKV
    WHERE IFNULL(k.SuDung, 1) = 1
    ORDER BY k.STTu, b.MaKV, b.MaBan;
END $$

-- Tables of area p_AreaID a bill can be moved to (p_Type 0: free tables) or merged into (p_Type 1:
-- tables with an open bill), without the table the bill is on (p_TableChon in p_AreaChon).
DROP PROCEDURE IF EXISTS S00S_GetCodeName_Table_Chuyen_Gop $$
CREATE PROCEDURE S00S_GetCodeName_Table_Chuyen_Gop(IN p_AreaID VARCHAR(500), IN p_AreaChon VARCHAR(500),
    IN p_TableChon VARCHAR(500), IN p_Type INT, IN p_lang VARCHAR(500))
BEGIN
    SET p_Type = IFNULL(p_Type, 0);
    SELECT b.MaBan AS Code,
           IF(IFNULL(p_lang, '') IN ('', 'v', 'vi'), k.TenKV_V, IFNULL(NULLIF(k.TenKV_E, ''), k.TenKV_V)) AS Name
    FROM S00T_Ban b
    LEFT JOIN S00T_KhuVuc k ON k.MaKV = b.MaKV
    WHERE b.MaKV = p_AreaID
      AND NOT (b.MaKV = IFNULL(p_AreaChon, '') AND b.MaBan = IFNULL(p_TableChon, ''))
      AND (EXISTS (SELECT 1 FROM S04T_HOADONBAN_INFO_tmp h
                   WHERE h.MaKV = b.MaKV AND h.MaBan = b.MaBan AND IFNULL(h.Huy, 0) = 0)) = (p_Type = 1)
    ORDER BY b.MaBan;
END $$

DROP PROCEDURE IF EXISTS S00S_GetCodeName_TyGia $$
CREATE PROCEDURE S00S_GetCodeName_TyGia()
BEGIN
    SELECT MaTyGia AS Code, TenTyGia AS Name
    FROM S00T_TyGia
    ORDER BY STTu, MaTyGia;
END $$

DROP PROCEDURE IF EXISTS S00S_GetCodeNhame_BoPhan $$
CREATE PROCEDURE S00S_GetCodeNhame_BoPhan(IN p_lang VARCHAR(500))
BEGIN
    SELECT MaBoPhan AS Code,
           IF(IFNULL(p_lang, '') IN ('', 'v', 'vi'), TenBoPhan_V, IFNULL(NULLIF(TenBoPhan_E, ''), TenBoPhan_V)) AS Name
    FROM S00T_BoPhan
    ORDER BY MaBoPhan;
END $$

DROP PROCEDURE IF EXISTS S00S_GetCodeNhame_ChiPhi $$
CREATE PROCEDURE S00S_GetCodeNhame_ChiPhi(IN p_lang VARCHAR(500))
BEGIN
    SELECT MaPhi AS Code,
           IF(IFNULL(p_lang, '') IN ('', 'v', 'vi'), TenPhi_V, IFNULL(NULLIF(TenPhi_E, ''), TenPhi_V)) AS Name
    FROM S00T_ChiPhi
    ORDER BY MaPhi;
END $$

-- Every partner in use: customers, suppliers and staff.
DROP PROCEDURE IF EXISTS S00S_GetCodeNhame_DoiTuong $$
CREATE PROCEDURE S00S_GetCodeNhame_DoiTuong(IN p_lang VARCHAR(500))
BEGIN
    SELECT MaKH AS Code,
           IF(IFNULL(p_lang, '') IN ('', 'v', 'vi'), TenKH_V, IFNULL(NULLIF(TenKH_E, ''), TenKH_V)) AS Name
    FROM S00T_KhachHang
    WHERE IFNULL(SuDung, 1) = 1
    ORDER BY MaKH;
END $$

-- Customers (LoaiKH bit 4) and the walk-in customer.
DROP PROCEDURE IF EXISTS S00S_GetCodeNhame_KhachHang $$
CREATE PROCEDURE S00S_GetCodeNhame_KhachHang(IN p_lang VARCHAR(500))
BEGIN
    SELECT MaKH AS Code,
           IF(IFNULL(p_lang, '') IN ('', 'v', 'vi'), TenKH_V, IFNULL(NULLIF(TenKH_E, ''), TenKH_V)) AS Name
    FROM S00T_KhachHang
    WHERE IFNULL(SuDung, 1) = 1 AND ((IFNULL(LoaiKH, 0) & 4) <> 0 OR MaKH = 'KhachLe')
    ORDER BY IF(MaKH = 'KhachLe', 0, 1), MaKH;
END $$

DROP PROCEDURE IF EXISTS S00S_GetCodeNhame_KhoHang $$
CREATE PROCEDURE S00S_GetCodeNhame_KhoHang(IN p_lang VARCHAR(500))
BEGIN
    SELECT MaKho AS Code,
           IF(IFNULL(p_lang, '') IN ('', 'v', 'vi'), TenKho_V, IFNULL(NULLIF(TenKho_E, ''), TenKho_V)) AS Name
    FROM S00T_DMKho
    ORDER BY IF(IFNULL(KhoMacDinh, 0) = 1, 0, 1), MaKho;
END $$

-- Suppliers (LoaiKH bit 2).
DROP PROCEDURE IF EXISTS S00S_GetCodeNhame_NhaCungCap $$
CREATE PROCEDURE S00S_GetCodeNhame_NhaCungCap(IN p_lang VARCHAR(500))
BEGIN
    SELECT MaKH AS Code,
           IF(IFNULL(p_lang, '') IN ('', 'v', 'vi'), TenKH_V, IFNULL(NULLIF(TenKH_E, ''), TenKH_V)) AS Name
    FROM S00T_KhachHang
    WHERE IFNULL(SuDung, 1) = 1 AND (IFNULL(LoaiKH, 0) & 2) <> 0
    ORDER BY MaKH;
END $$

-- Staff (LoaiKH bit 1).
DROP PROCEDURE IF EXISTS S00S_GetCodeNhame_NhanVien $$
CREATE PROCEDURE S00S_GetCodeNhame_NhanVien(IN p_lang VARCHAR(500))
BEGIN
    SELECT MaKH AS Code,
           IF(IFNULL(p_lang, '') IN ('', 'v', 'vi'), TenKH_V, IFNULL(NULLIF(TenKH_E, ''), TenKH_V)) AS Name
    FROM S00T_KhachHang
    WHERE IFNULL(SuDung, 1) = 1 AND (IFNULL(LoaiKH, 0) & 1) <> 0
    ORDER BY MaKH;
END $$

DROP PROCEDURE IF EXISTS S00S_GetCodeNhame_NhomKH $$
CREATE PROCEDURE S00S_GetCodeNhame_NhomKH(IN p_lang VARCHAR(500))
BEGIN
    SELECT MaNhom AS Code,
           IF(IFNULL(p_lang, '') IN ('', 'v', 'vi'), TenNhom_V, IFNULL(NULLIF(TenNhom_E, ''), TenNhom_V)) AS Name
    FROM S00T_NhomKH
    ORDER BY MaNhom;
END $$

-- Tax rates; Name is the rate in whole percent (the code divides it by 100).
DROP PROCEDURE IF EXISTS S00S_GetCodeNhame_ThueSuat $$
CREATE PROCEDURE S00S_GetCodeNhame_ThueSuat(IN p_lang VARCHAR(500))
BEGIN
    SELECT MaThue AS Code, CAST(IFNULL(ThueSuat, 0) AS CHAR) AS Name
    FROM S00T_ThueSuat
    ORDER BY ThueSuat, MaThue;
END $$

-- Costing methods; only the weighted average (TB) is computed (S00S_TinhGiaVon).
DROP PROCEDURE IF EXISTS SYS_GetCodeName_PPTinhGiaVon $$
CREATE PROCEDURE SYS_GetCodeName_PPTinhGiaVon(IN p_lang VARCHAR(500))
BEGIN
    SELECT 'TB' AS Code,
           IF(IFNULL(p_lang, '') IN ('', 'v', 'vi'), 'Bình quân gia quyền', 'Weighted average') AS Name;
END $$

-- Item search list: p_Type 1 sellable items (with GiaBan, the price of the first price list), 2 stock
-- items, otherwise all; p_strFilter matches code or name. p_KhoHang is accepted (every caller sends '').
DROP PROCEDURE IF EXISTS S00S_GetDataHangHoa $$
CREATE PROCEDURE S00S_GetDataHangHoa(IN p_KhoHang VARCHAR(500), IN p_lang VARCHAR(500), IN p_Type INT,
    IN p_strFilter VARCHAR(500))
BEGIN
    DECLARE vBG VARCHAR(50);
    SET p_Type = IFNULL(p_Type, 0);
    SET p_strFilter = IFNULL(p_strFilter, '');
    SET vBG = (SELECT d.MaBG FROM S00T_DMBangGia d
               JOIN information_schema.COLUMNS c
                 ON c.TABLE_SCHEMA = DATABASE() AND LOWER(c.TABLE_NAME) = 's00t_banggia' AND c.COLUMN_NAME = d.MaBG
               ORDER BY d.STTu, d.MaBG LIMIT 1);
    DROP TEMPORARY TABLE IF EXISTS tmp_S00S_GetDataHangHoa;
    CREATE TEMPORARY TABLE tmp_S00S_GetDataHangHoa AS
        SELECT h.MaHang AS Code,
               IF(IFNULL(p_lang, '') IN ('', 'v', 'vi'), h.TenHang_V, IFNULL(NULLIF(h.TenHang_E, ''), h.TenHang_V)) AS Name,
               h.DVT, CAST(0 AS DECIMAL(18,4)) AS GiaBan, h.STTu
        FROM S00T_HangHoa h
        WHERE IFNULL(h.SuDung, 1) = 1
          AND (p_Type NOT IN (1, 2)
               OR (p_Type = 1 AND IFNULL(h.LoaiHH, 0) IN (0, 1))
               OR (p_Type = 2 AND (IFNULL(h.LoaiHH, 0) IN (1, 2) OR IFNULL(h.TinhTonKho, 0) = 1)))
          AND (p_strFilter = '' OR h.MaHang LIKE CONCAT('%', p_strFilter, '%')
               OR h.TenHang_V LIKE CONCAT('%', p_strFilter, '%') OR h.TenHang_E LIKE CONCAT('%', p_strFilter, '%'));
    IF vBG IS NOT NULL THEN
        SET @sql_S00S = CONCAT('UPDATE tmp_S00S_GetDataHangHoa t JOIN S00T_BangGia b ON b.MaHang = t.Code ',
                               'SET t.GiaBan = IFNULL(b.`', REPLACE(vBG, '`', '``'), '`, 0)');
        PREPARE st FROM @sql_S00S;
        EXECUTE st;
        DEALLOCATE PREPARE st;
    END IF;
    IF p_Type = 1 THEN
        SELECT Code, Name, DVT, GiaBan FROM tmp_S00S_GetDataHangHoa ORDER BY STTu, Code;
    ELSE
        SELECT Code, Name, DVT FROM tmp_S00S_GetDataHangHoa ORDER BY STTu, Code;
    END IF;
    DROP TEMPORARY TABLE IF EXISTS tmp_S00S_GetDataHangHoa;
END $$

-- Staff who own open bills (shift hand-over).
DROP PROCEDURE IF EXISTS S00S_GetDataNhanVienLapPhieu $$
CREATE PROCEDURE S00S_GetDataNhanVienLapPhieu(IN p_lang VARCHAR(500))
BEGIN
    -- The shift hand-over picks both the current and the next cashier from this list: the staff
    -- in use, and whoever still owns an open bill.
    SELECT DISTINCT h.MaNVLap AS Code,
           IFNULL(IF(IFNULL(p_lang, '') IN ('', 'v', 'vi'), k.TenKH_V, IFNULL(NULLIF(k.TenKH_E, ''), k.TenKH_V)), h.MaNVLap) AS Name
    FROM S04T_HOADONBAN_INFO_tmp h
    LEFT JOIN S00T_KhachHang k ON k.MaKH = h.MaNVLap
    WHERE IFNULL(h.Huy, 0) = 0 AND IFNULL(h.MaNVLap, '') <> ''
    UNION
    SELECT MaKH, IF(IFNULL(p_lang, '') IN ('', 'v', 'vi'), TenKH_V, IFNULL(NULLIF(TenKH_E, ''), TenKH_V))
    FROM S00T_KhachHang
    WHERE IFNULL(SuDung, 1) = 1 AND (IFNULL(LoaiKH, 0) & 1) <> 0
    ORDER BY Code;
END $$

-- Tables of area p_MaKV a bill can be split to: free tables, or tables whose open bill is not yet
-- printed (TrangThai < 2); the table of bill p_MaPhieu is left out.
DROP PROCEDURE IF EXISTS S00S_GetListBan_ChuaInHoaDon $$
CREATE PROCEDURE S00S_GetListBan_ChuaInHoaDon(IN p_MaKV VARCHAR(500), IN p_MaPhieu VARCHAR(500))
BEGIN
    SELECT b.MaBan AS Code, IFNULL(k.TenKV_V, b.MaKV) AS Name
    FROM S00T_Ban b
    LEFT JOIN S00T_KhuVuc k ON k.MaKV = b.MaKV
    WHERE b.MaKV = p_MaKV
      AND NOT EXISTS (SELECT 1 FROM S04T_HOADONBAN_INFO_tmp h
                      WHERE h.ID1 = p_MaPhieu AND h.MaKV = b.MaKV AND h.MaBan = b.MaBan)
      AND NOT EXISTS (SELECT 1 FROM S04T_HOADONBAN_INFO_tmp h
                      WHERE h.MaKV = b.MaKV AND h.MaBan = b.MaBan AND IFNULL(h.Huy, 0) = 0
                        AND IFNULL(h.TrangThai, 0) >= 2)
    ORDER BY b.MaBan;
END $$

-- ---------------------------------------------------------------------------------------------
-- Catalogue loaders
-- ---------------------------------------------------------------------------------------------

DROP PROCEDURE IF EXISTS S00S_GetData_Ban $$
CREATE PROCEDURE S00S_GetData_Ban(IN p_lg VARCHAR(500))
BEGIN
    SELECT b.MaBan, b.MaKV,
           IF(IFNULL(p_lg, '') IN ('', 'v', 'vi'), k.TenKV_V, IFNULL(NULLIF(k.TenKV_E, ''), k.TenKV_V)) AS TenKV
    FROM S00T_Ban b
    LEFT JOIN S00T_KhuVuc k ON k.MaKV = b.MaKV
    ORDER BY k.STTu, b.MaKV, b.MaBan;
END $$

DROP PROCEDURE IF EXISTS S00S_GetData_CongNoCT $$
CREATE PROCEDURE S00S_GetData_CongNoCT(IN p_lang VARCHAR(500), IN p_LoaiCN VARCHAR(500))
BEGIN
    SELECT c.ID, c.MaCT, c.MaKH,
           IF(IFNULL(p_lang, '') IN ('', 'v', 'vi'), k.TenKH_V, IFNULL(NULLIF(k.TenKH_E, ''), k.TenKH_V)) AS TenKH,
           c.Nam, c.NgayNhap, c.SoTien, c.MoTa, c.LoaiCN
    FROM S00T_DKCongNoCT c
    LEFT JOIN S00T_KhachHang k ON k.MaKH = c.MaKH
    WHERE IFNULL(p_LoaiCN, '') = '' OR c.LoaiCN = p_LoaiCN
    ORDER BY c.Nam, c.NgayNhap, c.ID;
END $$

DROP PROCEDURE IF EXISTS S00S_GetData_DKTien $$
CREATE PROCEDURE S00S_GetData_DKTien(IN p_lang VARCHAR(500))
BEGIN
    SELECT d.ID, d.MaHTTToan,
           IF(IFNULL(p_lang, '') IN ('', 'v', 'vi'), t.Ten_V, IFNULL(NULLIF(t.Ten_E, ''), t.Ten_V)) AS TenHTTToan,
           d.Nam, d.NgayNhap, d.GiaTri, d.MoTa
    FROM S00T_DKTien d
    LEFT JOIN S00T_HinhThucTT t ON t.Ma = d.MaHTTToan
    ORDER BY d.Nam, d.NgayNhap, d.ID;
END $$

DROP PROCEDURE IF EXISTS S00S_GetData_GoiMonNhanh $$
CREATE PROCEDURE S00S_GetData_GoiMonNhanh(IN p_MaHang VARCHAR(500), IN p_lang VARCHAR(500))
BEGIN
    SELECT g.MaHang, g.MaMon,
           IF(IFNULL(p_lang, '') IN ('', 'v', 'vi'), h.TenHang_V, IFNULL(NULLIF(h.TenHang_E, ''), h.TenHang_V)) AS TenMon,
           h.DVT, g.SoLuong
    FROM S00T_HangHoa_GoiMonNhanh g
    LEFT JOIN S00T_HangHoa h ON h.MaHang = g.MaMon
    WHERE g.MaHang = p_MaHang
    ORDER BY g.MaMon;
END $$

DROP PROCEDURE IF EXISTS S00S_GetData_TonKhoDK $$
CREATE PROCEDURE S00S_GetData_TonKhoDK(IN p_lang VARCHAR(500))
BEGIN
    SELECT d.ID, d.Nam, d.MaHang,
           IF(IFNULL(p_lang, '') IN ('', 'v', 'vi'), h.TenHang_V, IFNULL(NULLIF(h.TenHang_E, ''), h.TenHang_V)) AS TenHang,
           h.DVT, d.MaKho,
           IF(IFNULL(p_lang, '') IN ('', 'v', 'vi'), k.TenKho_V, IFNULL(NULLIF(k.TenKho_E, ''), k.TenKho_V)) AS TenKho,
           d.NgayNhap, d.SoLuong, d.ThanhTien, d.MoTa
    FROM S00T_DKTonKho d
    LEFT JOIN S00T_HangHoa h ON h.MaHang = d.MaHang
    LEFT JOIN S00T_DMKho k ON k.MaKho = d.MaKho
    ORDER BY d.Nam, d.MaKho, d.MaHang, d.ID;
END $$

-- Hourly rates per area (weekdays / weekends and holidays). Every area gets its row first, so the
-- grid (saved back with UpdateTable) only ever updates.
DROP PROCEDURE IF EXISTS S00S_GetDataTienGio_NgayThuong $$
CREATE PROCEDURE S00S_GetDataTienGio_NgayThuong(IN p_lang VARCHAR(500))
BEGIN
    INSERT IGNORE INTO S00T_ThietLapTienGioNgayThuong (MaKV) SELECT MaKV FROM S00T_KhuVuc;
    SELECT t.*,
           IF(IFNULL(p_lang, '') IN ('', 'v', 'vi'), k.TenKV_V, IFNULL(NULLIF(k.TenKV_E, ''), k.TenKV_V)) AS TenKV
    FROM S00T_ThietLapTienGioNgayThuong t
    LEFT JOIN S00T_KhuVuc k ON k.MaKV = t.MaKV
    ORDER BY k.STTu, t.MaKV;
END $$

DROP PROCEDURE IF EXISTS S00S_GetDataTienGio_NgayLe $$
CREATE PROCEDURE S00S_GetDataTienGio_NgayLe(IN p_lang VARCHAR(500))
BEGIN
    INSERT IGNORE INTO S00T_ThietLapTienGioNgayLe_CuoiTuan (MaKV) SELECT MaKV FROM S00T_KhuVuc;
    SELECT t.*,
           IF(IFNULL(p_lang, '') IN ('', 'v', 'vi'), k.TenKV_V, IFNULL(NULLIF(k.TenKV_E, ''), k.TenKV_V)) AS TenKV
    FROM S00T_ThietLapTienGioNgayLe_CuoiTuan t
    LEFT JOIN S00T_KhuVuc k ON k.MaKV = t.MaKV
    ORDER BY k.STTu, t.MaKV;
END $$

-- Area x selling-period grid of price-list links. Every pair gets its row first, so the grid
-- (saved back with UpdateTable) only ever updates MaBG.
DROP PROCEDURE IF EXISTS S00S_GetItemDataLienKet $$
CREATE PROCEDURE S00S_GetItemDataLienKet(IN p_lang VARCHAR(500))
BEGIN
    INSERT IGNORE INTO S00T_LienKetBG (MaKV, MaThoiDiem)
        SELECT k.MaKV, d.MaThoiDiem FROM S00T_KhuVuc k CROSS JOIN S00T_ThoiDiem d;
    SELECT l.MaKV,
           IF(IFNULL(p_lang, '') IN ('', 'v', 'vi'), k.TenKV_V, IFNULL(NULLIF(k.TenKV_E, ''), k.TenKV_V)) AS TenKV,
           l.MaThoiDiem,
           IF(IFNULL(p_lang, '') IN ('', 'v', 'vi'), d.TenThoiDiem_V, IFNULL(NULLIF(d.TenThoiDiem_E, ''), d.TenThoiDiem_V)) AS TenThoiDiem,
           d.GioBD, d.PhutBD, l.MaBG,
           IF(IFNULL(p_lang, '') IN ('', 'v', 'vi'), b.TenBG_V, IFNULL(NULLIF(b.TenBG_E, ''), b.TenBG_V)) AS TenBG
    FROM S00T_LienKetBG l
    JOIN S00T_KhuVuc k ON k.MaKV = l.MaKV
    JOIN S00T_ThoiDiem d ON d.MaThoiDiem = l.MaThoiDiem
    LEFT JOIN S00T_DMBangGia b ON b.MaBG = l.MaBG
    ORDER BY k.STTu, l.MaKV, d.GioBD, d.PhutBD, l.MaThoiDiem;
END $$

-- Price matrix: S00T_BangGia (MaHang + one column per price list) with the item's name;
-- p_MaHang '' / NULL = every item.
DROP PROCEDURE IF EXISTS S00S_GetListBangGia_HangHoa $$
CREATE PROCEDURE S00S_GetListBangGia_HangHoa(IN p_MaHang VARCHAR(500), IN p_lang VARCHAR(500))
BEGIN
    SELECT b.*,
           IF(IFNULL(p_lang, '') IN ('', 'v', 'vi'), h.TenHang_V, IFNULL(NULLIF(h.TenHang_E, ''), h.TenHang_V)) AS TenHang
    FROM S00T_BangGia b
    JOIN S00T_HangHoa h ON h.MaHang = b.MaHang
    WHERE IFNULL(p_MaHang, '') = '' OR b.MaHang = p_MaHang
    ORDER BY h.STTu, b.MaHang;
END $$

-- Item list: code / name (contains), group, kinds ('0|2|' = dishes and raw materials; '' = all),
-- creation date. p_SuDung is not applied: the screen filters in-use rows itself.
DROP PROCEDURE IF EXISTS S00S_GetList_HangHoa $$
CREATE PROCEDURE S00S_GetList_HangHoa(IN p_MaHang VARCHAR(500), IN p_TenHang VARCHAR(500), IN p_NhomHang VARCHAR(500),
    IN p_LoaiHH VARCHAR(500), IN p_TuNgay VARCHAR(500), IN p_DenNgay VARCHAR(500), IN p_SuDung TINYINT(1),
    IN p_lang VARCHAR(500), IN p_Type INT)
BEGIN
    DECLARE dTu DATE DEFAULT CAST(NULLIF(p_TuNgay, '') AS DATE);
    DECLARE dDen DATE DEFAULT CAST(NULLIF(p_DenNgay, '') AS DATE);
    SET p_MaHang = IFNULL(p_MaHang, '');
    SET p_TenHang = IFNULL(p_TenHang, '');
    SET p_NhomHang = IFNULL(p_NhomHang, '');
    SET p_LoaiHH = IFNULL(p_LoaiHH, '');
    SELECT ROW_NUMBER() OVER (ORDER BY n.STTu, h.STTu, h.MaHang) AS Num,
           h.MaHang,
           IF(IFNULL(p_lang, '') IN ('', 'v', 'vi'), h.TenHang_V, IFNULL(NULLIF(h.TenHang_E, ''), h.TenHang_V)) AS TenHang,
           h.TenHang_V, h.TenHang_E, h.DVT, h.NhomHang,
           IF(IFNULL(p_lang, '') IN ('', 'v', 'vi'), n.TenNhom_V, IFNULL(NULLIF(n.TenNhom_E, ''), n.TenNhom_V)) AS TenNhom,
           h.LoaiHH,
           CASE IFNULL(h.LoaiHH, 0) WHEN 0 THEN 'Thành phẩm' WHEN 1 THEN 'Hàng hóa' ELSE 'Nguyên vật liệu' END AS TenLoaiHH,
           h.CachTinhGiaVon, h.STTu, h.SuDung, h.TinhTonKho, h.HienThi, h.NgayTao
    FROM S00T_HangHoa h
    LEFT JOIN S00T_NhomHang n ON n.MaNhom = h.NhomHang
    WHERE (p_MaHang = '' OR h.MaHang LIKE CONCAT('%', p_MaHang, '%'))
      AND (p_TenHang = '' OR h.TenHang_V LIKE CONCAT('%', p_TenHang, '%') OR h.TenHang_E LIKE CONCAT('%', p_TenHang, '%'))
      AND (p_NhomHang = '' OR h.NhomHang = p_NhomHang)
      AND (p_LoaiHH = '' OR (IFNULL(h.LoaiHH, 0) = 0 AND INSTR(p_LoaiHH, '0') > 0)
           OR (h.LoaiHH = 1 AND INSTR(p_LoaiHH, '1') > 0) OR (h.LoaiHH = 2 AND INSTR(p_LoaiHH, '2') > 0))
      AND (dTu IS NULL OR h.NgayTao IS NULL OR h.NgayTao >= dTu)
      AND (dDen IS NULL OR h.NgayTao IS NULL OR h.NgayTao < dDen + INTERVAL 1 DAY)
    ORDER BY n.STTu, h.STTu, h.MaHang;
END $$

-- Sellable items with their group (menu grid of the cashier screen).
DROP PROCEDURE IF EXISTS S00S_GetList_HangHoaNhomHang $$
CREATE PROCEDURE S00S_GetList_HangHoaNhomHang(IN p_lang VARCHAR(500))
BEGIN
    SELECT h.MaHang,
           IF(IFNULL(p_lang, '') IN ('', 'v', 'vi'), h.TenHang_V, IFNULL(NULLIF(h.TenHang_E, ''), h.TenHang_V)) AS TenHang,
           h.NhomHang AS MaNhom,
           IF(IFNULL(p_lang, '') IN ('', 'v', 'vi'), n.TenNhom_V, IFNULL(NULLIF(n.TenNhom_E, ''), n.TenNhom_V)) AS TenNhom,
           n.STTu, n.MayIn, h.DVT
    FROM S00T_HangHoa h
    LEFT JOIN S00T_NhomHang n ON n.MaNhom = h.NhomHang
    WHERE IFNULL(h.SuDung, 1) = 1 AND IFNULL(h.LoaiHH, 0) IN (0, 1)
    ORDER BY n.STTu, h.NhomHang, h.STTu, h.MaHang;
END $$

-- Partner list: creation date, code / name (contains), group, kinds (bit mask; 0 = all).
-- p_SuDung is not applied: the screen filters in-use rows itself.
DROP PROCEDURE IF EXISTS S00S_GetList_KhachHang $$
CREATE PROCEDURE S00S_GetList_KhachHang(IN p_TuNgay VARCHAR(500), IN p_DenNgay VARCHAR(500), IN p_MaKH VARCHAR(500),
    IN p_TenKH VARCHAR(500), IN p_NhomKH VARCHAR(500), IN p_LoaiKH INT, IN p_SuDung TINYINT(1),
    IN p_lang VARCHAR(500), IN p_Type INT)
BEGIN
    DECLARE dTu DATE DEFAULT CAST(NULLIF(p_TuNgay, '') AS DATE);
    DECLARE dDen DATE DEFAULT CAST(NULLIF(p_DenNgay, '') AS DATE);
    SET p_MaKH = IFNULL(p_MaKH, '');
    SET p_TenKH = IFNULL(p_TenKH, '');
    SET p_NhomKH = IFNULL(p_NhomKH, '');
    SET p_LoaiKH = IFNULL(p_LoaiKH, 0);
    SELECT k.MaKH,
           IF(IFNULL(p_lang, '') IN ('', 'v', 'vi'), k.TenKH_V, IFNULL(NULLIF(k.TenKH_E, ''), k.TenKH_V)) AS TenKH,
           k.TenKH_V, k.TenKH_E, k.DiaChi, k.DienThoai, k.Email, k.Fax, k.MST,
           k.NhomKH,
           IF(IFNULL(p_lang, '') IN ('', 'v', 'vi'), n.TenNhom_V, IFNULL(NULLIF(n.TenNhom_E, ''), n.TenNhom_V)) AS TenNhom,
           k.MaBoPhan,
           IF(IFNULL(p_lang, '') IN ('', 'v', 'vi'), b.TenBoPhan_V, IFNULL(NULLIF(b.TenBoPhan_E, ''), b.TenBoPhan_V)) AS TenBoPhan,
           k.LoaiKH, k.ChiTieuDoanhSo, k.HMCN, k.SinhNhat, k.MoTa, k.SuDung, k.NgayTao
    FROM S00T_KhachHang k
    LEFT JOIN S00T_NhomKH n ON n.MaNhom = k.NhomKH
    LEFT JOIN S00T_BoPhan b ON b.MaBoPhan = k.MaBoPhan
    WHERE (p_MaKH = '' OR k.MaKH LIKE CONCAT('%', p_MaKH, '%'))
      AND (p_TenKH = '' OR k.TenKH_V LIKE CONCAT('%', p_TenKH, '%') OR k.TenKH_E LIKE CONCAT('%', p_TenKH, '%'))
      AND (p_NhomKH = '' OR k.NhomKH = p_NhomKH)
      AND (p_LoaiKH = 0 OR (IFNULL(k.LoaiKH, 0) & p_LoaiKH) <> 0)
      AND (dTu IS NULL OR k.NgayTao IS NULL OR k.NgayTao >= dTu)
      AND (dDen IS NULL OR k.NgayTao IS NULL OR k.NgayTao < dDen + INTERVAL 1 DAY)
    ORDER BY k.MaKH;
END $$

-- Every table with its area (floor grid).
DROP PROCEDURE IF EXISTS S00S_GetList_KhuVuc_Ban $$
CREATE PROCEDURE S00S_GetList_KhuVuc_Ban(IN p_lang VARCHAR(500))
BEGIN
    SELECT b.MaKV,
           IF(IFNULL(p_lang, '') IN ('', 'v', 'vi'), k.TenKV_V, IFNULL(NULLIF(k.TenKV_E, ''), k.TenKV_V)) AS TenKV,
           b.MaBan, k.STTu
    FROM S00T_Ban b
    JOIN S00T_KhuVuc k ON k.MaKV = b.MaKV
    WHERE IFNULL(k.SuDung, 1) = 1
    ORDER BY k.STTu, b.MaKV, b.MaBan;
END $$

-- Warehouse name (stock-count screen).
DROP PROCEDURE IF EXISTS S00S_LayThongKhoHang $$
CREATE PROCEDURE S00S_LayThongKhoHang(IN p_MaKho VARCHAR(500), IN p_lang VARCHAR(500))
BEGIN
    SELECT MaKho,
           IF(IFNULL(p_lang, '') IN ('', 'v', 'vi'), TenKho_V, IFNULL(NULLIF(TenKho_E, ''), TenKho_V)) AS TenKho
    FROM S00T_DMKho
    WHERE MaKho = p_MaKho;
END $$

-- Tables / rooms billed by the hour: those of areas with an hourly, daily or overnight rate.
DROP PROCEDURE IF EXISTS S00S_LayDSKhuVucKaraoke $$
CREATE PROCEDURE S00S_LayDSKhuVucKaraoke()
BEGIN
    SELECT b.MaKV, b.MaBan
    FROM S00T_Ban b
    WHERE EXISTS (SELECT 1 FROM S00T_ThietLapTienGioNgayThuong t
                  WHERE t.MaKV = b.MaKV
                    AND IFNULL(t.DonGia1, 0) + IFNULL(t.DonGia2, 0) + IFNULL(t.DonGia3, 0) + IFNULL(t.DonGia4, 0)
                        + IFNULL(t.GiaNgay, 0) + IFNULL(t.GiaQuaDem, 0) > 0)
       OR EXISTS (SELECT 1 FROM S00T_ThietLapTienGioNgayLe_CuoiTuan t
                  WHERE t.MaKV = b.MaKV
                    AND IFNULL(t.DonGia1, 0) + IFNULL(t.DonGia2, 0) + IFNULL(t.DonGia3, 0) + IFNULL(t.DonGia4, 0)
                        + IFNULL(t.GiaNgay, 0) + IFNULL(t.GiaQuaDem, 0) > 0)
    ORDER BY b.MaKV, b.MaBan;
END $$

-- ---------------------------------------------------------------------------------------------
-- VIP cards
-- ---------------------------------------------------------------------------------------------

-- 1 when the card exists, is in use and today lies within its validity; else 0.
DROP PROCEDURE IF EXISTS S00S_KiemTra_TheVip $$
CREATE PROCEDURE S00S_KiemTra_TheVip(IN p_MaThe VARCHAR(500))
BEGIN
    SELECT IF(EXISTS (SELECT 1 FROM S07T_TheVip
                      WHERE (MaThe = p_MaThe OR MaThe2 = p_MaThe) AND IFNULL(SuDung, 1) = 1
                        AND (NgayPhatHanh IS NULL OR NgayPhatHanh <= NOW())
                        AND (NgayHetHan IS NULL OR NgayHetHan >= CURDATE())), 1, 0) AS KetQua;
END $$

-- Discount (%) of a valid card: its own rate, else the band its points fall in.
DROP PROCEDURE IF EXISTS S00S_LayChietKhau_TheVip $$
CREATE PROCEDURE S00S_LayChietKhau_TheVip(IN p_MaThe VARCHAR(500))
BEGIN
    SELECT IF(IFNULL(t.MucChietKhau, 0) <> 0, t.MucChietKhau,
              IFNULL((SELECT m.ChietKhau FROM S07T_KhaiBaoMucChietKhau m
                      WHERE IFNULL(t.DiemTichLuy, 0) >= IFNULL(m.TuGiaTri, 0)
                        AND (IFNULL(m.DenGiaTri, 0) = 0 OR IFNULL(t.DiemTichLuy, 0) < m.DenGiaTri)
                      ORDER BY m.TuGiaTri DESC LIMIT 1), 0)) AS ChietKhau
    FROM S07T_TheVip t
    WHERE (t.MaThe = p_MaThe OR t.MaThe2 = p_MaThe) AND IFNULL(t.SuDung, 1) = 1
      AND (t.NgayPhatHanh IS NULL OR t.NgayPhatHanh <= NOW())
      AND (t.NgayHetHan IS NULL OR t.NgayHetHan >= CURDATE())
    LIMIT 1;
END $$

-- ---------------------------------------------------------------------------------------------
-- Open bills of a table (the _tmp tables)
-- ---------------------------------------------------------------------------------------------

DROP PROCEDURE IF EXISTS S00S_GetData_HoaDonBan_Info_Temp $$
CREATE PROCEDURE S00S_GetData_HoaDonBan_Info_Temp(IN p_TableID VARCHAR(500), IN p_AreaID VARCHAR(500))
BEGIN
    SELECT * FROM S04T_HOADONBAN_INFO_tmp
    WHERE MaBan = p_TableID AND MaKV = p_AreaID
    ORDER BY IDTuTang;
END $$

DROP PROCEDURE IF EXISTS S00S_GetData_KHTraHang_Info_Temp $$
CREATE PROCEDURE S00S_GetData_KHTraHang_Info_Temp(IN p_TableID VARCHAR(500), IN p_AreaID VARCHAR(500))
BEGIN
    SELECT * FROM S04T_PhieuTraHangKH_INFO_tmp
    WHERE MaBan = p_TableID AND MaKV = p_AreaID
    ORDER BY NgayLap, ID1;
END $$

DROP PROCEDURE IF EXISTS CF01S_GetData_HoaDonBan_Item_Temp $$
CREATE PROCEDURE CF01S_GetData_HoaDonBan_Item_Temp(IN p_TableID VARCHAR(500), IN p_AreaID VARCHAR(500),
    IN p_lang VARCHAR(500))
BEGIN
    SELECT i.*, g.DVT, 'X' AS Del
    FROM S04T_HOADONBAN_ITEM_tmp i
    LEFT JOIN S00T_HangHoa g ON g.MaHang = i.MaHang
    WHERE i.ID1 IN (SELECT h.ID1 FROM S04T_HOADONBAN_INFO_tmp h WHERE h.MaBan = p_TableID AND h.MaKV = p_AreaID)
    ORDER BY i.ID;
END $$

DROP PROCEDURE IF EXISTS CF01S_GetData_KHTraHang_Item_Temp $$
CREATE PROCEDURE CF01S_GetData_KHTraHang_Item_Temp(IN p_TableID VARCHAR(500), IN p_AreaID VARCHAR(500),
    IN p_lang VARCHAR(500))
BEGIN
    SELECT i.*, g.DVT
    FROM S04T_PhieuTraHangKH_ITEM_tmp i
    LEFT JOIN S00T_HangHoa g ON g.MaHang = i.MaHang
    WHERE i.ID1 IN (SELECT h.ID1 FROM S04T_PhieuTraHangKH_INFO_tmp h WHERE h.MaBan = p_TableID AND h.MaKV = p_AreaID)
    ORDER BY i.ID;
END $$

-- Removes the open bill of a table: lines, header, returned-dish lines and header.
DROP PROCEDURE IF EXISTS Delete_SaleInvoiceTemp $$
CREATE PROCEDURE Delete_SaleInvoiceTemp(IN p_AreaID VARCHAR(500), IN p_TableID VARCHAR(500))
BEGIN
    DELETE FROM S04T_HOADONBAN_ITEM_tmp
    WHERE ID1 IN (SELECT h.ID1 FROM S04T_HOADONBAN_INFO_tmp h WHERE h.MaBan = p_TableID AND h.MaKV = p_AreaID);
    DELETE FROM S04T_HOADONBAN_INFO_tmp WHERE MaBan = p_TableID AND MaKV = p_AreaID;
    DELETE FROM S04T_PhieuTraHangKH_ITEM_tmp
    WHERE ID1 IN (SELECT h.ID1 FROM S04T_PhieuTraHangKH_INFO_tmp h WHERE h.MaBan = p_TableID AND h.MaKV = p_AreaID);
    DELETE FROM S04T_PhieuTraHangKH_INFO_tmp WHERE MaBan = p_TableID AND MaKV = p_AreaID;
END $$

-- Tables with an open bill (one row per table, highest status) for the table map colours.
DROP PROCEDURE IF EXISTS S00S_GetList_BanDaDat $$
CREATE PROCEDURE S00S_GetList_BanDaDat()
BEGIN
    SELECT h.MaBan, h.MaKV, MAX(IFNULL(h.TrangThai, 0)) AS TrangThai, MAX(h.ID1) AS ID1, MAX(h.ID2) AS ID2,
           MAX(k.TenKV_V) AS TenKV
    FROM S04T_HOADONBAN_INFO_tmp h
    LEFT JOIN S00T_KhuVuc k ON k.MaKV = h.MaKV
    WHERE IFNULL(h.Huy, 0) = 0
    GROUP BY h.MaKV, h.MaBan
    ORDER BY h.MaKV, h.MaBan;
END $$

-- ---------------------------------------------------------------------------------------------
-- Prices and hourly charge
-- ---------------------------------------------------------------------------------------------

-- Selling price of an item in an area at a time of day: the selling period that has started last by
-- p_hour:p_min (before the first period of the day, the last one of the day before still runs), the
-- price list linked to the area and that period, and that list's column of S00T_BangGia (0 when the
-- item has no price row). No row when no period or link is set up.
DROP PROCEDURE IF EXISTS S00S_GetDonGia_HangHoa $$
CREATE PROCEDURE S00S_GetDonGia_HangHoa(IN p_AreaID VARCHAR(500), IN p_hour INT, IN p_min INT, IN p_DishID VARCHAR(500))
BEGIN
    DECLARE t INT DEFAULT IFNULL(p_hour, 0) * 60 + IFNULL(p_min, 0);
    DECLARE vTD VARCHAR(50);
    DECLARE vBG VARCHAR(50);
    SET vTD = (SELECT MaThoiDiem FROM S00T_ThoiDiem
               WHERE IFNULL(GioBD, 0) * 60 + IFNULL(PhutBD, 0) <= t
               ORDER BY IFNULL(GioBD, 0) * 60 + IFNULL(PhutBD, 0) DESC, MaThoiDiem LIMIT 1);
    IF vTD IS NULL THEN
        SET vTD = (SELECT MaThoiDiem FROM S00T_ThoiDiem
                   ORDER BY IFNULL(GioBD, 0) * 60 + IFNULL(PhutBD, 0) DESC, MaThoiDiem LIMIT 1);
    END IF;
    SET vBG = (SELECT MaBG FROM S00T_LienKetBG WHERE MaKV = p_AreaID AND MaThoiDiem = vTD LIMIT 1);
    IF vBG IS NULL OR NOT EXISTS (SELECT 1 FROM information_schema.COLUMNS
                                  WHERE TABLE_SCHEMA = DATABASE() AND LOWER(TABLE_NAME) = 's00t_banggia'
                                    AND COLUMN_NAME = vBG) THEN
        SELECT CAST(0 AS DECIMAL(18,4)) AS DonGia FROM DUAL WHERE 1 = 0;
    ELSE
        SET @sql_S00S = CONCAT('SELECT CAST(IFNULL(MAX(`', REPLACE(vBG, '`', '``'),
                               '`), 0) AS DECIMAL(18,4)) AS DonGia FROM S00T_BangGia WHERE MaHang = ?');
        SET @p_S00S = p_DishID;
        PREPARE st FROM @sql_S00S;
        EXECUTE st USING @p_S00S;
        DEALLOCATE PREPARE st;
    END IF;
END $$

-- Hourly charge of area p_AreaID from check-in (date of p_NgayVao, p_GioVao:p_PhutVao) to check-out
-- (date of p_NgayRa, p_GioRa:p_PhutRa). By the hour (p_CachTinh NULL or 1): each day of the stay uses
-- the weekday rates, or the weekend/holiday rates on Saturday, Sunday and S00T_ThietLapNgayLe days;
-- the part of the stay inside each band TuGioN..DenGioN (a band with DenGio <= TuGio runs past
-- midnight) is charged at DonGiaN per hour, one row per rate kind and band. Hotel modes: 2 overnight
-- (GiaQuaDem per night), 3 by the day (GiaNgay per started 24 hours), 0 the cheapest of the three.
-- Rates are those of the check-in day's kind for the day and night modes. No row when the stay is
-- empty or nothing is charged. MaMon is the hourly item p_DishID (the cashier looks up its discount).
DROP PROCEDURE IF EXISTS S00S_TinhTienGio $$
CREATE PROCEDURE S00S_TinhTienGio(IN p_AreaID VARCHAR(500), IN p_DishID VARCHAR(500), IN p_NgayVao VARCHAR(500),
    IN p_GioVao INT, IN p_PhutVao INT, IN p_NgayRa VARCHAR(500), IN p_GioRa INT, IN p_PhutRa INT, IN p_CachTinh INT)
BEGIN
    DECLARE tVao DATETIME;
    DECLARE tRa DATETIME;
    DECLARE d DATE;
    DECLARE vLe TINYINT(1);
    DECLARE n INT;
    DECLARE seg INT;
    DECLARE tu INT;
    DECLARE den INT;
    DECLARE gia DECIMAL(18,4);
    DECLARE sS DATETIME;
    DECLARE sE DATETIME;
    DECLARE vPhut INT;
    DECLARE vMode INT;
    DECLARE leVao TINYINT(1);
    DECLARE vGiaNgay DECIMAL(18,4);
    DECLARE vGiaDem DECIMAL(18,4);
    DECLARE soNgay INT;
    DECLARE soDem INT;
    DECLARE totGio DECIMAL(18,4);

    SET tVao = CAST(CAST(CAST(NULLIF(p_NgayVao, '') AS DATETIME) AS DATE) AS DATETIME)
               + INTERVAL IFNULL(p_GioVao, 0) HOUR + INTERVAL IFNULL(p_PhutVao, 0) MINUTE;
    SET tRa = CAST(CAST(CAST(NULLIF(p_NgayRa, '') AS DATETIME) AS DATE) AS DATETIME)
              + INTERVAL IFNULL(p_GioRa, 0) HOUR + INTERVAL IFNULL(p_PhutRa, 0) MINUTE;

    DROP TEMPORARY TABLE IF EXISTS tmp_S00S_TinhTienGio;
    CREATE TEMPORARY TABLE tmp_S00S_TinhTienGio (
        Loai    TINYINT(1)    NOT NULL,
        Band    INT           NOT NULL,
        TuGio   INT           NULL,
        DenGio  INT           NULL,
        DonGia  DECIMAL(18,4) NULL,
        SoPhut  INT           NOT NULL DEFAULT 0,
        BatDau  DATETIME      NULL,
        KetThuc DATETIME      NULL,
        PRIMARY KEY (Loai, Band)
    );

    IF tVao IS NOT NULL AND tRa IS NOT NULL AND tRa > tVao THEN
        -- By the hour: minutes of the stay per rate kind and band.
        SET d = CAST(tVao AS DATE);
        WHILE d <= CAST(tRa AS DATE) DO
            SET vLe = DAYOFWEEK(d) IN (1, 7) OR EXISTS (SELECT 1 FROM S00T_ThietLapNgayLe WHERE NgayLe = d);
            SET n = 1;
            WHILE n <= 4 DO
                IF vLe THEN
                    SET tu = (SELECT CASE n WHEN 1 THEN TuGio1 WHEN 2 THEN TuGio2 WHEN 3 THEN TuGio3 ELSE TuGio4 END
                              FROM S00T_ThietLapTienGioNgayLe_CuoiTuan WHERE MaKV = p_AreaID);
                    SET den = (SELECT CASE n WHEN 1 THEN DenGio1 WHEN 2 THEN DenGio2 WHEN 3 THEN DenGio3 ELSE DenGio4 END
                               FROM S00T_ThietLapTienGioNgayLe_CuoiTuan WHERE MaKV = p_AreaID);
                    SET gia = (SELECT CASE n WHEN 1 THEN DonGia1 WHEN 2 THEN DonGia2 WHEN 3 THEN DonGia3 ELSE DonGia4 END
                               FROM S00T_ThietLapTienGioNgayLe_CuoiTuan WHERE MaKV = p_AreaID);
                ELSE
                    SET tu = (SELECT CASE n WHEN 1 THEN TuGio1 WHEN 2 THEN TuGio2 WHEN 3 THEN TuGio3 ELSE TuGio4 END
                              FROM S00T_ThietLapTienGioNgayThuong WHERE MaKV = p_AreaID);
                    SET den = (SELECT CASE n WHEN 1 THEN DenGio1 WHEN 2 THEN DenGio2 WHEN 3 THEN DenGio3 ELSE DenGio4 END
                               FROM S00T_ThietLapTienGioNgayThuong WHERE MaKV = p_AreaID);
                    SET gia = (SELECT CASE n WHEN 1 THEN DonGia1 WHEN 2 THEN DonGia2 WHEN 3 THEN DonGia3 ELSE DonGia4 END
                               FROM S00T_ThietLapTienGioNgayThuong WHERE MaKV = p_AreaID);
                END IF;
                IF tu IS NOT NULL AND den IS NOT NULL AND IFNULL(gia, 0) > 0 AND tu <> den THEN
                    -- A band past midnight is two segments of the same day: tu..24 and 0..den.
                    SET seg = 1;
                    WHILE seg <= IF(den < tu, 2, 1) DO
                        IF den < tu AND seg = 1 THEN
                            SET sS = CAST(d AS DATETIME) + INTERVAL tu HOUR;
                            SET sE = CAST(d AS DATETIME) + INTERVAL 24 HOUR;
                        ELSEIF den < tu THEN
                            SET sS = CAST(d AS DATETIME);
                            SET sE = CAST(d AS DATETIME) + INTERVAL den HOUR;
                        ELSE
                            SET sS = CAST(d AS DATETIME) + INTERVAL tu HOUR;
                            SET sE = CAST(d AS DATETIME) + INTERVAL den HOUR;
                        END IF;
                        SET sS = GREATEST(sS, tVao);
                        SET sE = LEAST(sE, tRa);
                        IF sE > sS THEN
                            SET vPhut = TIMESTAMPDIFF(MINUTE, sS, sE);
                            INSERT INTO tmp_S00S_TinhTienGio (Loai, Band, TuGio, DenGio, DonGia, SoPhut, BatDau, KetThuc)
                            VALUES (vLe, n, tu, den, gia, vPhut, sS, sE)
                            ON DUPLICATE KEY UPDATE SoPhut = SoPhut + vPhut,
                                                    BatDau = LEAST(BatDau, VALUES(BatDau)),
                                                    KetThuc = GREATEST(KetThuc, VALUES(KetThuc));
                        END IF;
                        SET seg = seg + 1;
                    END WHILE;
                END IF;
                SET n = n + 1;
            END WHILE;
            SET d = d + INTERVAL 1 DAY;
        END WHILE;

        -- Day and night rates of the check-in day's kind.
        SET leVao = DAYOFWEEK(tVao) IN (1, 7)
                    OR EXISTS (SELECT 1 FROM S00T_ThietLapNgayLe WHERE NgayLe = CAST(tVao AS DATE));
        IF leVao THEN
            SET vGiaNgay = (SELECT GiaNgay FROM S00T_ThietLapTienGioNgayLe_CuoiTuan WHERE MaKV = p_AreaID);
            SET vGiaDem = (SELECT GiaQuaDem FROM S00T_ThietLapTienGioNgayLe_CuoiTuan WHERE MaKV = p_AreaID);
        ELSE
            SET vGiaNgay = (SELECT GiaNgay FROM S00T_ThietLapTienGioNgayThuong WHERE MaKV = p_AreaID);
            SET vGiaDem = (SELECT GiaQuaDem FROM S00T_ThietLapTienGioNgayThuong WHERE MaKV = p_AreaID);
        END IF;
        SET vGiaNgay = IFNULL(vGiaNgay, 0);
        SET vGiaDem = IFNULL(vGiaDem, 0);
        SET soNgay = GREATEST(1, CEIL(TIMESTAMPDIFF(MINUTE, tVao, tRa) / 1440));
        SET soDem = GREATEST(1, DATEDIFF(tRa, tVao));
        SET totGio = (SELECT IFNULL(SUM(ROUND(ROUND(SoPhut / 60, 2) * DonGia, 0)), 0) FROM tmp_S00S_TinhTienGio);

        SET vMode = IFNULL(p_CachTinh, 1);
        IF vMode = 0 THEN
            SET vMode = 1;
            IF vGiaNgay > 0 AND (totGio = 0 OR vGiaNgay * soNgay < totGio) THEN
                SET vMode = 3;
            END IF;
            IF vGiaDem > 0 AND DATEDIFF(tRa, tVao) > 0
               AND vGiaDem * soDem < IF(vMode = 3, vGiaNgay * soNgay, IF(totGio = 0, vGiaDem * soDem + 1, totGio)) THEN
                SET vMode = 2;
            END IF;
        END IF;

        IF vMode = 2 THEN
            IF vGiaDem > 0 THEN
                SELECT 'Tiền phòng qua đêm' AS TenGio, CAST(soDem AS DECIMAL(18,2)) AS SoGio, vGiaDem AS DonGia,
                       ROUND(soDem * vGiaDem, 0) AS SoTien,
                       CONCAT(DATE_FORMAT(tVao, '%H:%i %d/%m/%Y'), ' - ', DATE_FORMAT(tRa, '%H:%i %d/%m/%Y')) AS GhiChu, p_DishID AS MaMon;
            ELSE
                SELECT 'Tiền phòng qua đêm' AS TenGio, CAST(0 AS DECIMAL(18,2)) AS SoGio, CAST(0 AS DECIMAL(18,4)) AS DonGia,
                       CAST(0 AS DECIMAL(18,4)) AS SoTien, '' AS GhiChu, p_DishID AS MaMon FROM DUAL WHERE 1 = 0;
            END IF;
        ELSEIF vMode = 3 THEN
            IF vGiaNgay > 0 THEN
                SELECT 'Tiền phòng theo ngày' AS TenGio, CAST(soNgay AS DECIMAL(18,2)) AS SoGio, vGiaNgay AS DonGia,
                       ROUND(soNgay * vGiaNgay, 0) AS SoTien,
                       CONCAT(DATE_FORMAT(tVao, '%H:%i %d/%m/%Y'), ' - ', DATE_FORMAT(tRa, '%H:%i %d/%m/%Y')) AS GhiChu, p_DishID AS MaMon;
            ELSE
                SELECT 'Tiền phòng theo ngày' AS TenGio, CAST(0 AS DECIMAL(18,2)) AS SoGio, CAST(0 AS DECIMAL(18,4)) AS DonGia,
                       CAST(0 AS DECIMAL(18,4)) AS SoTien, '' AS GhiChu, p_DishID AS MaMon FROM DUAL WHERE 1 = 0;
            END IF;
        END IF;
    END IF;

    IF vMode IS NULL OR vMode NOT IN (2, 3) THEN
        SELECT CONCAT(IF(Loai = 1, 'Tiền giờ ngày lễ/cuối tuần', 'Tiền giờ ngày thường'),
                      ' (', TuGio, 'h-', DenGio, 'h)') AS TenGio,
               ROUND(SoPhut / 60, 2) AS SoGio,
               DonGia,
               ROUND(ROUND(SoPhut / 60, 2) * DonGia, 0) AS SoTien,
               CONCAT(DATE_FORMAT(BatDau, '%H:%i %d/%m/%Y'), ' - ', DATE_FORMAT(KetThuc, '%H:%i %d/%m/%Y')) AS GhiChu,
               p_DishID AS MaMon
        FROM tmp_S00S_TinhTienGio
        WHERE SoPhut > 0
        ORDER BY BatDau, Loai, Band;
    END IF;
    DROP TEMPORARY TABLE IF EXISTS tmp_S00S_TinhTienGio;
END $$

-- ---------------------------------------------------------------------------------------------
-- Cost of goods
-- ---------------------------------------------------------------------------------------------

-- Monthly weighted-average cost, month by month from p_TuThang to p_DenThang of p_Nam. For each item
-- the average of a month = (value on hand at the month's start + value received in the month) /
-- (quantity on hand at the start + quantity received in the month), where receipts are opening stock,
-- stock receipts, purchase invoices (with their extra cost) less returns to suppliers, and what left
-- stock before the month (issues, sales of goods) is valued at the cost earlier runs wrote. The
-- average is written into the month's issue and transfer lines (GiaVon, ThanhTien) and the month's
-- sold goods (GiaVon); sold dishes get the cost of their recipe at the sale date. Items without stock
-- on hand keep their lines as they are. p_MaHang '' / NULL = every item.
DROP PROCEDURE IF EXISTS S00S_TinhGiaVon $$
CREATE PROCEDURE S00S_TinhGiaVon(IN p_Nam INT, IN p_TuThang INT, IN p_DenThang INT, IN p_MaHang VARCHAR(500))
BEGIN
    DECLARE m INT;
    DECLARE dS DATETIME;
    DECLARE dE DATETIME;
    SET p_MaHang = IFNULL(p_MaHang, '');
    SET p_Nam = IFNULL(p_Nam, YEAR(CURDATE()));
    SET m = GREATEST(IFNULL(p_TuThang, 1), 1);
    SET p_DenThang = LEAST(IFNULL(p_DenThang, m), 12);

    WHILE m <= p_DenThang DO
        SET dS = CAST(MAKEDATE(p_Nam, 1) + INTERVAL (m - 1) MONTH AS DATETIME);
        SET dE = dS + INTERVAL 1 MONTH;

        DROP TEMPORARY TABLE IF EXISTS tmp_S00S_TinhGiaVon;
        CREATE TEMPORARY TABLE tmp_S00S_TinhGiaVon (
            MaHang  VARCHAR(50)   NOT NULL,
            SL      DECIMAL(18,4) NOT NULL DEFAULT 0,
            GT      DECIMAL(18,4) NOT NULL DEFAULT 0,
            GiaVon  DECIMAL(18,4) NULL,
            PRIMARY KEY (MaHang)
        );

        -- Receipts up to the month's end.
        INSERT INTO tmp_S00S_TinhGiaVon (MaHang, SL, GT)
            SELECT MaHang, SUM(IFNULL(SoLuong, 0)), SUM(IFNULL(ThanhTien, 0))
            FROM S00T_DKTonKho WHERE NgayNhap < dE AND MaHang IS NOT NULL GROUP BY MaHang
        ON DUPLICATE KEY UPDATE SL = SL + VALUES(SL), GT = GT + VALUES(GT);

        INSERT INTO tmp_S00S_TinhGiaVon (MaHang, SL, GT)
            SELECT i.MaHang, SUM(IFNULL(i.SoLuong, 0)), SUM(IFNULL(i.ThanhTien, 0))
            FROM S01T_PhieuNXCKho_ITEM i JOIN S01T_PhieuNXCKho_INFO h ON h.ID1 = i.ID1
            WHERE h.LoaiNX = 0 AND IFNULL(h.Huy, 0) = 0 AND IFNULL(i.Huy, 0) = 0 AND h.NgayHT < dE
            GROUP BY i.MaHang
        ON DUPLICATE KEY UPDATE SL = SL + VALUES(SL), GT = GT + VALUES(GT);

        INSERT INTO tmp_S00S_TinhGiaVon (MaHang, SL, GT)
            SELECT i.MaHang, SUM(IFNULL(i.SoLuong, 0)), SUM(IFNULL(i.ThanhTien, 0) + IFNULL(i.ChiPhi, 0))
            FROM S03T_HoaDonMua_ITEM i JOIN S03T_HoaDonMua_INFO h ON h.ID1 = i.ID1
            WHERE IFNULL(h.Huy, 0) = 0 AND IFNULL(i.Huy, 0) = 0 AND h.NgayHT < dE
            GROUP BY i.MaHang
        ON DUPLICATE KEY UPDATE SL = SL + VALUES(SL), GT = GT + VALUES(GT);

        INSERT INTO tmp_S00S_TinhGiaVon (MaHang, SL, GT)
            SELECT i.MaHang, -SUM(IFNULL(i.SoLuong, 0)), -SUM(IFNULL(i.ThanhTien, 0))
            FROM S03T_PhieuTraHangNCC_ITEM i JOIN S03T_PhieuTraHangNCC_INFO h ON h.ID1 = i.ID1
            WHERE IFNULL(h.Huy, 0) = 0 AND IFNULL(i.Huy, 0) = 0 AND h.NgayHT < dE
            GROUP BY i.MaHang
        ON DUPLICATE KEY UPDATE SL = SL + VALUES(SL), GT = GT + VALUES(GT);

        -- What left stock before the month.
        INSERT INTO tmp_S00S_TinhGiaVon (MaHang, SL, GT)
            SELECT i.MaHang, -SUM(IFNULL(i.SoLuong, 0)), -SUM(IFNULL(i.SoLuong, 0) * IFNULL(i.GiaVon, 0))
            FROM S01T_PhieuNXCKho_ITEM i JOIN S01T_PhieuNXCKho_INFO h ON h.ID1 = i.ID1
            WHERE h.LoaiNX = 1 AND IFNULL(h.Huy, 0) = 0 AND IFNULL(i.Huy, 0) = 0 AND h.NgayHT < dS
            GROUP BY i.MaHang
        ON DUPLICATE KEY UPDATE SL = SL + VALUES(SL), GT = GT + VALUES(GT);

        INSERT INTO tmp_S00S_TinhGiaVon (MaHang, SL, GT)
            SELECT i.MaHang, -SUM(IFNULL(i.SoLuong, 0)), -SUM(IFNULL(i.SoLuong, 0) * IFNULL(i.GiaVon, 0))
            FROM S04T_HOADONBAN_ITEM i
            JOIN S04T_HOADONBAN_INFO h ON h.ID1 = i.ID1
            JOIN S00T_HangHoa g ON g.MaHang = i.MaHang
            WHERE IFNULL(g.LoaiHH, 0) <> 0 AND IFNULL(h.Huy, 0) = 0 AND IFNULL(i.Huy, 0) = 0 AND h.NgayHT < dS
            GROUP BY i.MaHang
        ON DUPLICATE KEY UPDATE SL = SL + VALUES(SL), GT = GT + VALUES(GT);

        UPDATE tmp_S00S_TinhGiaVon SET GiaVon = IF(SL > 0, ROUND(GT / SL, 4), NULL);

        UPDATE S01T_PhieuNXCKho_ITEM i
        JOIN S01T_PhieuNXCKho_INFO h ON h.ID1 = i.ID1
        JOIN tmp_S00S_TinhGiaVon g ON g.MaHang = i.MaHang
        SET i.GiaVon = g.GiaVon,
            i.ThanhTien = ROUND(IFNULL(i.SoLuong, 0) * g.GiaVon, 4)
        WHERE h.LoaiNX IN (1, 2) AND IFNULL(h.Huy, 0) = 0 AND IFNULL(i.Huy, 0) = 0
          AND h.NgayHT >= dS AND h.NgayHT < dE AND g.GiaVon IS NOT NULL
          AND (p_MaHang = '' OR i.MaHang = p_MaHang);

        -- Each issue and transfer voucher of the month totals its repriced lines.
        UPDATE S01T_PhieuNXCKho_INFO h
        SET h.TongTien = (SELECT IFNULL(SUM(IFNULL(i.ThanhTien, 0)), 0) FROM S01T_PhieuNXCKho_ITEM i
                          WHERE i.ID1 = h.ID1 AND IFNULL(i.Huy, 0) = 0)
        WHERE h.LoaiNX IN (1, 2) AND IFNULL(h.Huy, 0) = 0 AND h.NgayHT >= dS AND h.NgayHT < dE;

        UPDATE S04T_HOADONBAN_ITEM i
        JOIN S04T_HOADONBAN_INFO h ON h.ID1 = i.ID1
        JOIN S00T_HangHoa hh ON hh.MaHang = i.MaHang
        JOIN tmp_S00S_TinhGiaVon g ON g.MaHang = i.MaHang
        SET i.GiaVon = g.GiaVon
        WHERE IFNULL(hh.LoaiHH, 0) <> 0 AND IFNULL(h.Huy, 0) = 0 AND IFNULL(i.Huy, 0) = 0
          AND h.NgayHT >= dS AND h.NgayHT < dE AND g.GiaVon IS NOT NULL
          AND (p_MaHang = '' OR i.MaHang = p_MaHang);

        UPDATE S04T_HOADONBAN_ITEM i
        JOIN S04T_HOADONBAN_INFO h ON h.ID1 = i.ID1
        JOIN S00T_HangHoa hh ON hh.MaHang = i.MaHang
        SET i.GiaVon = (SELECT IFNULL(SUM(IFNULL(d.DinhLuong, 0) * IFNULL(g.GiaVon, 0)), 0)
                        FROM S06T_DinhLuong d
                        JOIN tmp_S00S_TinhGiaVon g ON g.MaHang = d.MaNVL
                        WHERE d.MaMon = i.MaHang
                          AND CAST(h.NgayHT AS DATE) >= IFNULL(d.NgayBD, '1900-01-01')
                          AND (IFNULL(d.NgayKT, '1900-01-01') <= '1900-01-01' OR CAST(h.NgayHT AS DATE) <= d.NgayKT))
        WHERE IFNULL(hh.LoaiHH, 0) = 0 AND IFNULL(h.Huy, 0) = 0 AND IFNULL(i.Huy, 0) = 0
          AND h.NgayHT >= dS AND h.NgayHT < dE
          AND EXISTS (SELECT 1 FROM S06T_DinhLuong d2 WHERE d2.MaMon = i.MaHang)
          AND (p_MaHang = '' OR i.MaHang = p_MaHang);

        DROP TEMPORARY TABLE IF EXISTS tmp_S00S_TinhGiaVon;
        SET m = m + 1;
    END WHILE;
END $$

-- ---------------------------------------------------------------------------------------------
-- Print datasets and reports
-- ---------------------------------------------------------------------------------------------

-- Bill of an open bill p_ID1 (the _tmp tables): p_Type 0 the header with its totals, 1 the lines
-- (hourly-charge lines print from their own table when hourly billing is on). The screen adds
-- TongCong and TienBangChu itself.
DROP PROCEDURE IF EXISTS S00S_GetReport_HoaDonBan $$
CREATE PROCEDURE S00S_GetReport_HoaDonBan(IN p_ID1 VARCHAR(500), IN p_lang VARCHAR(500), IN p_Type VARCHAR(500),
    IN p_Reprint INT)
BEGIN
    DECLARE vi TINYINT(1) DEFAULT IFNULL(p_lang, '') IN ('', 'v', 'vi');
    IF IFNULL(p_Type, '0') = '1' THEN
        SELECT ROW_NUMBER() OVER (ORDER BY i.ID) AS STT, i.ID, i.ID1, i.MaHang,
               IFNULL(NULLIF(i.TenHang, ''), IF(vi, g.TenHang_V, IFNULL(NULLIF(g.TenHang_E, ''), g.TenHang_V))) AS TenHang,
               g.DVT, i.SoLuong, i.GiaBan, i.TienHang, i.CK, i.TienCK, i.CK2, i.TienCK2, i.ThanhTien,
               i.KhuyenMai, i.GhiChu, i.TrangThai
        FROM S04T_HOADONBAN_ITEM_tmp i
        LEFT JOIN S00T_HangHoa g ON g.MaHang = i.MaHang
        WHERE i.ID1 = p_ID1 AND IFNULL(i.Huy, 0) = 0
          AND NOT (i.MaHang IN ('TienGio', 'TienGio2') AND S00F_KiemTraTinhTienGio() = 1)
        ORDER BY i.ID;
    ELSE
        SELECT h.ID1, h.ID2, h.NgayLap, h.NgayHT, h.MaKV,
               IF(vi, k.TenKV_V, IFNULL(NULLIF(k.TenKV_E, ''), k.TenKV_V)) AS TenKV, h.MaBan,
               h.MaKH, IF(vi, c.TenKH_V, IFNULL(NULLIF(c.TenKH_E, ''), c.TenKH_V)) AS TenKH,
               IFNULL(NULLIF(h.DiaChi, ''), c.DiaChi) AS DiaChi, IFNULL(NULLIF(h.DienThoai, ''), c.DienThoai) AS DienThoai,
               h.MaNVLap, nv.TenKH_V AS TenNVLap, h.NVPVu, pv.TenKH_V AS TenNVPVu, h.SoKhachHang,
               h.LoaiThanhToan, IF(vi, tt.Ten_V, IFNULL(NULLIF(tt.Ten_E, ''), tt.Ten_V)) AS TenHTTT,
               h.ThueSuat, h.CK, h.PhiPhucVu, h.TienHang, h.TienCK, h.TienPhiPhucVu, h.TienThue, h.TongTien, h.TamUng,
               h.NgayVao, h.GioVao, h.PhutVao, h.NgayRa, h.GioRa, h.PhutRa, h.TrangThai, h.GhiChu,
               h.Field3, h.Field4, h.Field5, NOW() AS NgayIn,
               h.TienHang AS TotalAmount, h.TienCK AS DiscAmount, h.TienThue AS VATAmount,
               h.TienPhiPhucVu AS CostAmount, h.TamUng AS PaidAmount, h.TongTien AS TotalPayment,
               GREATEST(IFNULL(h.Field4, 0) - IFNULL(h.TongTien, 0), 0) AS TienTraLai
        FROM S04T_HOADONBAN_INFO_tmp h
        LEFT JOIN S00T_KhuVuc k ON k.MaKV = h.MaKV
        LEFT JOIN S00T_KhachHang c ON c.MaKH = h.MaKH
        LEFT JOIN S00T_KhachHang nv ON nv.MaKH = h.MaNVLap
        LEFT JOIN S00T_KhachHang pv ON pv.MaKH = h.NVPVu
        LEFT JOIN S00T_HinhThucTT tt ON tt.Ma = h.LoaiThanhToan
        WHERE h.ID1 = p_ID1
        ORDER BY h.IDTuTang DESC
        LIMIT 1;
    END IF;
END $$

-- Same for a paid bill (S04T_HOADONBAN_INFO / _ITEM), for reprints.
DROP PROCEDURE IF EXISTS S00S_GetReport_HoaDonBan_RePrint $$
CREATE PROCEDURE S00S_GetReport_HoaDonBan_RePrint(IN p_ID1 VARCHAR(500), IN p_lang VARCHAR(500), IN p_Type VARCHAR(500))
BEGIN
    DECLARE vi TINYINT(1) DEFAULT IFNULL(p_lang, '') IN ('', 'v', 'vi');
    IF IFNULL(p_Type, '0') = '1' THEN
        SELECT ROW_NUMBER() OVER (ORDER BY i.ID) AS STT, i.ID, i.ID1, i.MaHang,
               IFNULL(NULLIF(i.TenHang, ''), IF(vi, g.TenHang_V, IFNULL(NULLIF(g.TenHang_E, ''), g.TenHang_V))) AS TenHang,
               g.DVT, i.SoLuong, i.GiaBan, i.TienHang, i.CK, i.TienCK, i.CK2, i.TienCK2, i.ThanhTien,
               i.KhuyenMai, i.GhiChu, i.TrangThai
        FROM S04T_HOADONBAN_ITEM i
        LEFT JOIN S00T_HangHoa g ON g.MaHang = i.MaHang
        WHERE i.ID1 = p_ID1 AND IFNULL(i.Huy, 0) = 0
          AND NOT (i.MaHang IN ('TienGio', 'TienGio2') AND S00F_KiemTraTinhTienGio() = 1)
        ORDER BY i.ID;
    ELSE
        SELECT h.ID1, h.ID2, h.NgayLap, h.NgayHT, h.MaKV,
               IF(vi, k.TenKV_V, IFNULL(NULLIF(k.TenKV_E, ''), k.TenKV_V)) AS TenKV, h.MaBan,
               h.MaKH, IF(vi, c.TenKH_V, IFNULL(NULLIF(c.TenKH_E, ''), c.TenKH_V)) AS TenKH,
               IFNULL(NULLIF(h.DiaChi, ''), c.DiaChi) AS DiaChi, IFNULL(NULLIF(h.DienThoai, ''), c.DienThoai) AS DienThoai,
               h.MaNVLap, nv.TenKH_V AS TenNVLap, h.NVPVu, pv.TenKH_V AS TenNVPVu, h.SoKhachHang,
               h.LoaiThanhToan, IF(vi, tt.Ten_V, IFNULL(NULLIF(tt.Ten_E, ''), tt.Ten_V)) AS TenHTTT,
               h.ThueSuat, h.CK, h.PhiPhucVu, h.TienHang, h.TienCK, h.TienPhiPhucVu, h.TienThue, h.TongTien, h.TamUng,
               h.NgayVao, h.GioVao, h.PhutVao, h.NgayRa, h.GioRa, h.PhutRa, h.TrangThai, h.GhiChu,
               h.Field3, h.Field4, h.Field5, NOW() AS NgayIn,
               h.TienHang AS TotalAmount, h.TienCK AS DiscAmount, h.TienThue AS VATAmount,
               h.TienPhiPhucVu AS CostAmount, h.TamUng AS PaidAmount, h.TongTien AS TotalPayment,
               GREATEST(IFNULL(h.Field4, 0) - IFNULL(h.TongTien, 0), 0) AS TienTraLai
        FROM S04T_HOADONBAN_INFO h
        LEFT JOIN S00T_KhuVuc k ON k.MaKV = h.MaKV
        LEFT JOIN S00T_KhachHang c ON c.MaKH = h.MaKH
        LEFT JOIN S00T_KhachHang nv ON nv.MaKH = h.MaNVLap
        LEFT JOIN S00T_KhachHang pv ON pv.MaKH = h.NVPVu
        LEFT JOIN S00T_HinhThucTT tt ON tt.Ma = h.LoaiThanhToan
        WHERE h.ID1 = p_ID1;
    END IF;
END $$

-- Kitchen ticket of open bill p_ID1: p_Type 0 the header (the screen adds MayIn), 1 the lines not
-- yet sent to the kitchen (TrangThai 0) whose item group prints on p_Printer ('' = every printer).
DROP PROCEDURE IF EXISTS S00S_GetReport_InCheBien $$
CREATE PROCEDURE S00S_GetReport_InCheBien(IN p_ID1 VARCHAR(500), IN p_lang VARCHAR(500), IN p_Type INT,
    IN p_Printer VARCHAR(500))
BEGIN
    DECLARE vi TINYINT(1) DEFAULT IFNULL(p_lang, '') IN ('', 'v', 'vi');
    IF IFNULL(p_Type, 0) = 1 THEN
        SELECT ROW_NUMBER() OVER (ORDER BY n.STTu, i.ID) AS STT, i.ID, i.ID1, i.MaHang,
               IFNULL(NULLIF(i.TenHang, ''), IF(vi, g.TenHang_V, IFNULL(NULLIF(g.TenHang_E, ''), g.TenHang_V))) AS TenHang,
               g.DVT, i.SoLuong, i.GhiChu, g.NhomHang AS MaNhom,
               IF(vi, n.TenNhom_V, IFNULL(NULLIF(n.TenNhom_E, ''), n.TenNhom_V)) AS TenNhom, n.MayIn
        FROM S04T_HOADONBAN_ITEM_tmp i
        LEFT JOIN S00T_HangHoa g ON g.MaHang = i.MaHang
        LEFT JOIN S00T_NhomHang n ON n.MaNhom = g.NhomHang
        WHERE i.ID1 = p_ID1 AND IFNULL(i.Huy, 0) = 0 AND IFNULL(i.TrangThai, 0) = 0
          AND i.MaHang NOT IN ('TienGio', 'TienGio2')
          AND (IFNULL(p_Printer, '') = '' OR n.MayIn = p_Printer)
        ORDER BY n.STTu, i.ID;
    ELSE
        SELECT h.ID1, h.ID2, h.NgayLap, h.MaKV,
               IF(vi, k.TenKV_V, IFNULL(NULLIF(k.TenKV_E, ''), k.TenKV_V)) AS TenKV, h.MaBan,
               h.MaNVLap, nv.TenKH_V AS TenNVLap, h.NVPVu, pv.TenKH_V AS TenNVPVu, h.SoKhachHang, h.GhiChu,
               NOW() AS NgayIn
        FROM S04T_HOADONBAN_INFO_tmp h
        LEFT JOIN S00T_KhuVuc k ON k.MaKV = h.MaKV
        LEFT JOIN S00T_KhachHang nv ON nv.MaKH = h.MaNVLap
        LEFT JOIN S00T_KhachHang pv ON pv.MaKH = h.NVPVu
        WHERE h.ID1 = p_ID1
        ORDER BY h.IDTuTang DESC
        LIMIT 1;
    END IF;
END $$

-- Returned-dish ticket of open bill p_ID1: p_Type 0 the header, 1 the returns not yet printed
-- (Field1 = 1) whose item group prints on p_Printer ('' = every printer).
DROP PROCEDURE IF EXISTS S00S_GetReport_HoaDonBan_TraHang $$
CREATE PROCEDURE S00S_GetReport_HoaDonBan_TraHang(IN p_ID1 VARCHAR(500), IN p_lang VARCHAR(500), IN p_Type VARCHAR(500),
    IN p_Printer VARCHAR(500))
BEGIN
    DECLARE vi TINYINT(1) DEFAULT IFNULL(p_lang, '') IN ('', 'v', 'vi');
    IF IFNULL(p_Type, '0') = '1' THEN
        SELECT ROW_NUMBER() OVER (ORDER BY n.STTu, i.ID) AS STT, i.ID, i.ID1, i.MaHang,
               IFNULL(NULLIF(i.TenHang, ''), IF(vi, g.TenHang_V, IFNULL(NULLIF(g.TenHang_E, ''), g.TenHang_V))) AS TenHang,
               g.DVT, i.SoLuong, i.GiaBan, i.ThanhTien, i.GhiChu, i.Field2 AS GioTra, g.NhomHang AS MaNhom,
               IF(vi, n.TenNhom_V, IFNULL(NULLIF(n.TenNhom_E, ''), n.TenNhom_V)) AS TenNhom, n.MayIn
        FROM S04T_PhieuTraHangKH_ITEM_tmp i
        LEFT JOIN S00T_HangHoa g ON g.MaHang = i.MaHang
        LEFT JOIN S00T_NhomHang n ON n.MaNhom = g.NhomHang
        WHERE i.ID1 = p_ID1 AND IFNULL(i.Huy, 0) = 0 AND IFNULL(i.Field1, 0) = 1
          AND (IFNULL(p_Printer, '') = '' OR n.MayIn = p_Printer)
        ORDER BY n.STTu, i.ID;
    ELSE
        SELECT h.ID1, h.ID2, h.NgayLap, h.MaKV,
               IF(vi, k.TenKV_V, IFNULL(NULLIF(k.TenKV_E, ''), k.TenKV_V)) AS TenKV, h.MaBan,
               h.MaNVLap, nv.TenKH_V AS TenNVLap, h.NVPVu, pv.TenKH_V AS TenNVPVu, h.SoKhachHang, h.GhiChu,
               NOW() AS NgayIn
        FROM S04T_HOADONBAN_INFO_tmp h
        LEFT JOIN S00T_KhuVuc k ON k.MaKV = h.MaKV
        LEFT JOIN S00T_KhachHang nv ON nv.MaKH = h.MaNVLap
        LEFT JOIN S00T_KhachHang pv ON pv.MaKH = h.NVPVu
        WHERE h.ID1 = p_ID1
        ORDER BY h.IDTuTang DESC
        LIMIT 1;
    END IF;
END $$

-- End-of-shift report of cashier p_NVThuNgan (staff code or login name; '' = everyone) for the day of
-- p_Ngay over paid bills: p_Type 0 one summary row, 1 the items sold (no row = nothing sold).
DROP PROCEDURE IF EXISTS CF01S_GetReport_Fast $$
CREATE PROCEDURE CF01S_GetReport_Fast(IN p_Ngay VARCHAR(500), IN p_NVThuNgan VARCHAR(500), IN p_Type INT)
BEGIN
    DECLARE d DATE DEFAULT IFNULL(CAST(NULLIF(p_Ngay, '') AS DATE), CURDATE());
    DECLARE vNV VARCHAR(500) DEFAULT IFNULL(p_NVThuNgan, '');
    DECLARE vMaNV VARCHAR(50);
    SET vMaNV = IFNULL((SELECT MaNV FROM sys_User WHERE UserName = vNV LIMIT 1), vNV);
    IF IFNULL(p_Type, 0) = 1 THEN
        SELECT i.MaHang,
               IFNULL(MAX(g.TenHang_V), MAX(i.TenHang)) AS TenHang, MAX(g.DVT) AS DVT,
               SUM(i.SoLuong) AS SoLuong, i.GiaBan, SUM(i.TienHang) AS TienHang,
               SUM(IFNULL(i.TienCK, 0) + IFNULL(i.TienCK2, 0)) AS TienCK, SUM(i.ThanhTien) AS ThanhTien
        FROM S04T_HOADONBAN_ITEM i
        JOIN S04T_HOADONBAN_INFO h ON h.ID1 = i.ID1
        LEFT JOIN S00T_HangHoa g ON g.MaHang = i.MaHang
        WHERE IFNULL(h.Huy, 0) = 0 AND IFNULL(i.Huy, 0) = 0
          AND h.NgayHT >= d AND h.NgayHT < d + INTERVAL 1 DAY
          AND (vNV = '' OR h.MaNVLap IN (vNV, vMaNV))
        GROUP BY i.MaHang, i.GiaBan
        ORDER BY i.MaHang, i.GiaBan;
    ELSE
        SELECT d AS Ngay, vMaNV AS NVThuNgan,
               IFNULL((SELECT TenKH_V FROM S00T_KhachHang WHERE MaKH = vMaNV), vNV) AS TenNVThuNgan,
               COUNT(*) AS SoHoaDon, IFNULL(SUM(h.SoKhachHang), 0) AS SoKhachHang,
               IFNULL(SUM(h.TienHang), 0) AS TienHang, IFNULL(SUM(h.TienCK), 0) AS TienCK,
               IFNULL(SUM(h.TienPhiPhucVu), 0) AS TienPhiPhucVu, IFNULL(SUM(h.TienThue), 0) AS TienThue,
               IFNULL(SUM(h.TongTien), 0) AS TongTien, IFNULL(SUM(h.TamUng), 0) AS DaThanhToan,
               IFNULL(SUM(IF(IFNULL(tt.Loai, 'TM') = 'TM', h.TamUng, 0)), 0) AS TienMat,
               IFNULL(SUM(IF(IFNULL(tt.Loai, 'TM') = 'TM', 0, h.TamUng)), 0) AS TienNganHang,
               IFNULL(SUM(IFNULL(h.TongTien, 0) - IFNULL(h.TamUng, 0)), 0) AS ConNo,
               (SELECT COUNT(*) FROM S04T_HOADONBAN_INFO_tmp o
                WHERE IFNULL(o.Huy, 0) = 0 AND (vNV = '' OR o.MaNVLap IN (vNV, vMaNV))) AS SoHoaDonMo,
               NOW() AS NgayIn
        FROM S04T_HOADONBAN_INFO h
        LEFT JOIN S00T_HinhThucTT tt ON tt.Ma = h.LoaiThanhToan
        WHERE IFNULL(h.Huy, 0) = 0
          AND h.NgayHT >= d AND h.NgayHT < d + INTERVAL 1 DAY
          AND (vNV = '' OR h.MaNVLap IN (vNV, vMaNV));
    END IF;
END $$

-- Restaurant summary over paid bills from p_FromDate to p_ToDate (whole days), optional cashier
-- p_MaNV, optionally only bills opened between p_GioTu:p_PhutTu and p_GioDen:p_PhutDen (a range
-- past midnight wraps). One row per bill line; the bill's discount (CKBan), service fee (PhucVu) and
-- tax are shared over its lines in proportion to their amount.
DROP PROCEDURE IF EXISTS S00S_BaoCaoTongHop $$
CREATE PROCEDURE S00S_BaoCaoTongHop(IN p_FromDate VARCHAR(500), IN p_ToDate VARCHAR(500), IN p_MaNV VARCHAR(500),
    IN p_lang VARCHAR(500), IN p_TimKiemTheoGio BIGINT, IN p_GioTu INT, IN p_PhutTu INT, IN p_GioDen INT,
    IN p_PhutDen INT)
BEGIN
    DECLARE vi TINYINT(1) DEFAULT IFNULL(p_lang, '') IN ('', 'v', 'vi');
    DECLARE dTu DATE DEFAULT IFNULL(CAST(NULLIF(p_FromDate, '') AS DATE), '1900-01-01');
    DECLARE dDen DATE DEFAULT IFNULL(CAST(NULLIF(p_ToDate, '') AS DATE), '9999-12-30');
    DECLARE tTu INT DEFAULT IFNULL(p_GioTu, 0) * 60 + IFNULL(p_PhutTu, 0);
    DECLARE tDen INT DEFAULT IFNULL(p_GioDen, 23) * 60 + IFNULL(p_PhutDen, 59);
    SET p_MaNV = IFNULL(p_MaNV, '');
    SET p_TimKiemTheoGio = IFNULL(p_TimKiemTheoGio, 0);
    SELECT x.NgayHT, x.ID1, x.ID2, x.MaKV, x.TenKV, x.MaBan, x.MaNVLap, x.TenNV, x.MaHang, x.TenHang, x.DVT,
           x.SoLuong, x.GiaBan, x.TamTinh, x.CK, x.CKTienHang, x.ThanhTien,
           ROUND(IFNULL(x.TienCKBill * x.ThanhTien / x.TongDong, 0), 4) AS CKBan,
           ROUND(IFNULL(x.TienPVBill * x.ThanhTien / x.TongDong, 0), 4) AS PhucVu,
           ROUND(IFNULL(x.TienThueBill * x.ThanhTien / x.TongDong, 0), 4) AS TienThue,
           x.ThanhTien - ROUND(IFNULL(x.TienCKBill * x.ThanhTien / x.TongDong, 0), 4) + ROUND(IFNULL(x.TienPVBill * x.ThanhTien / x.TongDong, 0), 4)
               + ROUND(IFNULL(x.TienThueBill * x.ThanhTien / x.TongDong, 0), 4) AS Total
    FROM (SELECT h.NgayHT, h.ID1, h.ID2, h.MaKV,
                 IF(vi, k.TenKV_V, IFNULL(NULLIF(k.TenKV_E, ''), k.TenKV_V)) AS TenKV, h.MaBan, h.MaNVLap,
                 nv.TenKH_V AS TenNV, i.MaHang,
                 IFNULL(NULLIF(i.TenHang, ''), IF(vi, g.TenHang_V, IFNULL(NULLIF(g.TenHang_E, ''), g.TenHang_V))) AS TenHang,
                 g.DVT, IFNULL(i.SoLuong, 0) AS SoLuong, IFNULL(i.GiaBan, 0) AS GiaBan,
                 IFNULL(i.TienHang, 0) AS TamTinh, IFNULL(i.TienCK, 0) AS CK, IFNULL(i.TienCK2, 0) AS CKTienHang,
                 IFNULL(i.ThanhTien, 0) AS ThanhTien,
                 IFNULL(h.TienCK, 0) AS TienCKBill, IFNULL(h.TienPhiPhucVu, 0) AS TienPVBill,
                 IFNULL(h.TienThue, 0) AS TienThueBill,
                 NULLIF(SUM(IFNULL(i.ThanhTien, 0)) OVER (PARTITION BY h.ID1), 0) AS TongDong,
                 i.ID
          FROM S04T_HOADONBAN_INFO h
          JOIN S04T_HOADONBAN_ITEM i ON i.ID1 = h.ID1 AND IFNULL(i.Huy, 0) = 0
          LEFT JOIN S00T_HangHoa g ON g.MaHang = i.MaHang
          LEFT JOIN S00T_KhuVuc k ON k.MaKV = h.MaKV
          LEFT JOIN S00T_KhachHang nv ON nv.MaKH = h.MaNVLap
          WHERE IFNULL(h.Huy, 0) = 0
            AND h.NgayHT >= dTu AND h.NgayHT < dDen + INTERVAL 1 DAY
            AND (p_MaNV = '' OR h.MaNVLap = p_MaNV)
            AND (p_TimKiemTheoGio = 0
                 OR (tTu <= tDen AND HOUR(h.NgayHT) * 60 + MINUTE(h.NgayHT) BETWEEN tTu AND tDen)
                 OR (tTu > tDen AND (HOUR(h.NgayHT) * 60 + MINUTE(h.NgayHT) >= tTu
                                     OR HOUR(h.NgayHT) * 60 + MINUTE(h.NgayHT) <= tDen)))) x
    ORDER BY x.MaBan, x.ID2, x.ID;
END $$

DELIMITER ;
