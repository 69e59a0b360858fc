-- EvnoNor database: procedures of promotions and VIP cards (S07S_, S07F_LayChuongTrinhKM,
-- GetCodeName_LoaiTheVip), the VIP-point functions and the triggers that keep
-- S07T_TheVip.DiemTichLuy from the paid bills, MariaDB dialect.
-- Parameters are the code's T-SQL names with "@" replaced by "p_", declared in the order of the
-- call sites. The data layer passes NULL for a parameter the caller leaves out. Names follow @lang:
-- 'v' / 'vi' (or none) Vietnamese (_V), anything else English (_E, falling back to _V when empty).
-- Dates come as text ('yyyy-MM-dd HH:mm:ss').
--
-- A promotion runs on a day when it is not cancelled (Huy) nor ended (KetThuc) and the day lies
-- between the dates of NgayBatDau and NgayKetThuc ("đến hết ngày"; an empty date is open).
-- A line's STCK can be stale (the item form leaves it as it was when TienCK itself is edited) or
-- empty, so the cashier procedures read the kind of discount from the values: only TienCK set =
-- an amount, only CK set = a percentage, both set = as STCK says.
-- Columns the cashier compares with True/False (STCK, KMai) come out as TINYINT(1) (read as bool);
-- amounts and quantities it formats into filter text come out as DOUBLE.

SET NAMES utf8mb4;

DELIMITER $$

-- ---------------------------------------------------------------------------------------------
-- Lookups
-- ---------------------------------------------------------------------------------------------

DROP PROCEDURE IF EXISTS GetCodeName_LoaiTheVip $$
CREATE PROCEDURE GetCodeName_LoaiTheVip()
BEGIN
    SELECT MaLoaiThe AS Code, TenLoaiThe AS Name
    FROM S07T_LoaiTheVip
    ORDER BY MaLoaiThe;
END $$

-- VIP cards: p_Type 0 (or none) the cards in use, otherwise every card.
DROP PROCEDURE IF EXISTS S07S_GetCodeName_TheVip $$
CREATE PROCEDURE S07S_GetCodeName_TheVip(IN p_Type INT, IN p_lang VARCHAR(500))
BEGIN
    SELECT MaThe AS Code,
           IF(IFNULL(p_lang, '') IN ('', 'v', 'vi'), TenThe_V, IFNULL(NULLIF(TenThe_E, ''), TenThe_V)) AS Name,
           TenKH, DienThoai, DiaChi
    FROM S07T_TheVip
    WHERE IFNULL(p_Type, 0) <> 0 OR IFNULL(SuDung, 0) = 1
    ORDER BY MaThe;
END $$

-- Items of group p_NhomHang ('' = every group) in use, to fill the lines of an item promotion.
DROP PROCEDURE IF EXISTS S07S_GetHangHoaByNhomHang $$
CREATE PROCEDURE S07S_GetHangHoaByNhomHang(IN p_NhomHang VARCHAR(500), IN p_lang VARCHAR(500))
BEGIN
    SELECT MaHang AS Code,
           IF(IFNULL(p_lang, '') IN ('', 'v', 'vi'), TenHang_V, IFNULL(NULLIF(TenHang_E, ''), TenHang_V)) AS Name,
           MaHang,
           IF(IFNULL(p_lang, '') IN ('', 'v', 'vi'), TenHang_V, IFNULL(NULLIF(TenHang_E, ''), TenHang_V)) AS TenHang,
           DVT
    FROM S00T_HangHoa
    WHERE IFNULL(SuDung, 1) = 1 AND (IFNULL(p_NhomHang, '') = '' OR NhomHang = p_NhomHang)
    ORDER BY STTu, MaHang;
END $$

-- ---------------------------------------------------------------------------------------------
-- Promotion records (the three promotion forms)
-- ---------------------------------------------------------------------------------------------

DROP PROCEDURE IF EXISTS S07S_GetDataInfo_KhuyenMai $$
CREATE PROCEDURE S07S_GetDataInfo_KhuyenMai(IN p_ID1 VARCHAR(500))
BEGIN
    SELECT * FROM S07T_KhuyenMai WHERE ID1 = p_ID1;
END $$

-- Bill-amount bands of promotion p_ID1.
DROP PROCEDURE IF EXISTS S07S_GetDataItem_KhuyenMaiHoaDon $$
CREATE PROCEDURE S07S_GetDataItem_KhuyenMaiHoaDon(IN p_ID1 VARCHAR(500), IN p_lang VARCHAR(500))
BEGIN
    SELECT * FROM S07T_KhuyenMai_HoaDon
    WHERE ID1 = p_ID1
    ORDER BY TuGiaTri, ID;
END $$

DROP PROCEDURE IF EXISTS S07S_GetDataItem_KhuyenMaiMaHang $$
CREATE PROCEDURE S07S_GetDataItem_KhuyenMaiMaHang(IN p_ID1 VARCHAR(500), IN p_lang VARCHAR(500))
BEGIN
    SELECT m.ID, m.ID1, m.ID2, m.MaHang,
           IF(IFNULL(p_lang, '') IN ('', 'v', 'vi'), g.TenHang_V, IFNULL(NULLIF(g.TenHang_E, ''), g.TenHang_V)) AS TenHang,
           g.DVT, m.SoLuong, m.CK, m.STCK, m.TienCK, m.Huy
    FROM S07T_KhuyenMai_MaHang m
    LEFT JOIN S00T_HangHoa g ON g.MaHang = m.MaHang
    WHERE m.ID1 = p_ID1
    ORDER BY m.ID;
END $$

DROP PROCEDURE IF EXISTS S07S_GetDataItem_KhuyenMaiTangHang $$
CREATE PROCEDURE S07S_GetDataItem_KhuyenMaiTangHang(IN p_ID1 VARCHAR(500), IN p_lang VARCHAR(500))
BEGIN
    SELECT t.ID, t.ID1, t.ID2, t.NhomKM, t.MaHang,
           IF(IFNULL(p_lang, '') IN ('', 'v', 'vi'), g.TenHang_V, IFNULL(NULLIF(g.TenHang_E, ''), g.TenHang_V)) AS TenHang,
           g.DVT, t.SoLuong, t.KMai, t.Huy
    FROM S07T_KhuyenMai_TangHang t
    LEFT JOIN S00T_HangHoa g ON g.MaHang = t.MaHang
    WHERE t.ID1 = p_ID1
    ORDER BY t.NhomKM, t.KMai, t.ID;
END $$

-- ---------------------------------------------------------------------------------------------
-- Promotions applied by the cashier
-- ---------------------------------------------------------------------------------------------

-- Promotions running on the day of p_Ngay for the picker: UuTien (order shown), ID1, ID2, TenKM,
-- NgayBatDau, NgayKetThuc, LoaiKMai, TenLoaiKM.
DROP PROCEDURE IF EXISTS S07F_LayChuongTrinhKM $$
CREATE PROCEDURE S07F_LayChuongTrinhKM(IN p_Ngay VARCHAR(500), IN p_lang VARCHAR(500))
BEGIN
    DECLARE vi TINYINT(1) DEFAULT IFNULL(p_lang, '') IN ('', 'v', 'vi');
    DECLARE d DATE DEFAULT IFNULL(CAST(NULLIF(p_Ngay, '') AS DATE), CURDATE());
    SELECT ROW_NUMBER() OVER (ORDER BY FIELD(k.LoaiKMai, 'KMHoaDon', 'KMMaHang', 'KMTangHang'),
                                       k.NgayBatDau DESC, k.ID2) AS UuTien,
           k.ID1, k.ID2,
           IF(vi, k.TenKM_V, IFNULL(NULLIF(k.TenKM_E, ''), k.TenKM_V)) AS TenKM,
           k.NgayBatDau, k.NgayKetThuc, k.LoaiKMai,
           CASE k.LoaiKMai
               WHEN 'KMHoaDon' THEN IF(vi, 'Khuyến mãi theo hóa đơn', 'Invoice discount')
               WHEN 'KMMaHang' THEN IF(vi, 'Khuyến mãi theo mã hàng', 'Item discount')
               WHEN 'KMTangHang' THEN IF(vi, 'Khuyến mãi tặng hàng', 'Free items')
               ELSE k.LoaiKMai
           END AS TenLoaiKM
    FROM S07T_KhuyenMai k
    WHERE IFNULL(k.Huy, 0) = 0 AND IFNULL(k.KetThuc, 0) = 0
      AND (k.NgayBatDau IS NULL OR CAST(k.NgayBatDau AS DATE) <= d)
      AND (k.NgayKetThuc IS NULL OR CAST(k.NgayKetThuc AS DATE) >= d)
    ORDER BY UuTien;
END $$

-- Item discounts: one row per item (MaHang, CK, STCK, TienCK per line) from the item promotions
-- running today (p_MaKM '' / NULL), or from promotion p_MaKM. An item in several running
-- promotions takes the one that started last.
DROP PROCEDURE IF EXISTS S07S_LayChietKhauHangHoa $$
CREATE PROCEDURE S07S_LayChietKhauHangHoa(IN p_MaKM VARCHAR(500))
BEGIN
    DROP TEMPORARY TABLE IF EXISTS tmp_S07S_LayChietKhauHangHoa;
    CREATE TEMPORARY TABLE tmp_S07S_LayChietKhauHangHoa (
        MaHang      varchar(50)  NULL,
        SoLuong     double       NULL,
        CK          double       NULL,
        STCK        tinyint(1)   NULL,
        TienCK      double       NULL,
        ID1         varchar(50)  NULL,
        ID2         varchar(50)  NULL
    );
    INSERT INTO tmp_S07S_LayChietKhauHangHoa (MaHang, SoLuong, CK, STCK, TienCK, ID1, ID2)
    SELECT x.MaHang, x.SoLuong, IF(x.vSTCK = 1, 0, x.CK), x.vSTCK, IF(x.vSTCK = 1, x.TienCK, 0), x.ID1, x.ID2
    FROM (SELECT m.MaHang, IFNULL(m.SoLuong, 0) AS SoLuong, IFNULL(m.CK, 0) AS CK, IFNULL(m.TienCK, 0) AS TienCK,
                 CASE WHEN IFNULL(m.CK, 0) = 0 AND IFNULL(m.TienCK, 0) <> 0 THEN 1
                      WHEN IFNULL(m.TienCK, 0) = 0 THEN 0
                      ELSE IF(IFNULL(m.STCK, 0) = 0, 0, 1) END AS vSTCK,
                 k.ID1, k.ID2,
                 ROW_NUMBER() OVER (PARTITION BY m.MaHang ORDER BY k.NgayBatDau DESC, k.ID1 DESC, m.ID DESC) AS rn
          FROM S07T_KhuyenMai_MaHang m
          JOIN S07T_KhuyenMai k ON k.ID1 = m.ID1
          WHERE IFNULL(m.Huy, 0) = 0 AND IFNULL(k.Huy, 0) = 0 AND IFNULL(m.MaHang, '') <> ''
            AND (IFNULL(p_MaKM, '') <> '' AND k.ID1 = p_MaKM
                 OR IFNULL(p_MaKM, '') = '' AND k.LoaiKMai = 'KMMaHang' AND IFNULL(k.KetThuc, 0) = 0
                    AND (k.NgayBatDau IS NULL OR CAST(k.NgayBatDau AS DATE) <= CURDATE())
                    AND (k.NgayKetThuc IS NULL OR CAST(k.NgayKetThuc AS DATE) >= CURDATE()))) x
    WHERE x.rn = 1;
    SELECT MaHang, SoLuong, CK, STCK, TienCK, ID1, ID2
    FROM tmp_S07S_LayChietKhauHangHoa
    ORDER BY MaHang;
    DROP TEMPORARY TABLE IF EXISTS tmp_S07S_LayChietKhauHangHoa;
END $$

-- Buy-X-get-Y definition of promotion p_MaKM ('' / NULL = every free-item promotion running today):
-- per group NhomKM the rows to buy (KMai 0) and the rows given (KMai 1). A group without a row to
-- buy, or with a row to buy of quantity 0, is left out (the cashier would loop on it for ever).
DROP PROCEDURE IF EXISTS S07S_LayChietKhauHangTangHang $$
CREATE PROCEDURE S07S_LayChietKhauHangTangHang(IN p_MaKM VARCHAR(500))
BEGIN
    SELECT t.ID1, t.NhomKM, t.MaHang, IFNULL(NULLIF(g.TenHang_V, ''), t.MaHang) AS TenHang, g.DVT,
           CAST(IFNULL(t.SoLuong, 0) AS DOUBLE) AS SoLuong, t.KMai
    FROM S07T_KhuyenMai_TangHang t
    JOIN S07T_KhuyenMai k ON k.ID1 = t.ID1
    LEFT JOIN S00T_HangHoa g ON g.MaHang = t.MaHang
    WHERE IFNULL(t.Huy, 0) = 0 AND IFNULL(k.Huy, 0) = 0 AND IFNULL(t.MaHang, '') <> ''
      AND (IFNULL(p_MaKM, '') <> '' AND k.ID1 = p_MaKM
           OR IFNULL(p_MaKM, '') = '' AND k.LoaiKMai = 'KMTangHang' AND IFNULL(k.KetThuc, 0) = 0
              AND (k.NgayBatDau IS NULL OR CAST(k.NgayBatDau AS DATE) <= CURDATE())
              AND (k.NgayKetThuc IS NULL OR CAST(k.NgayKetThuc AS DATE) >= CURDATE()))
      AND EXISTS (SELECT 1 FROM S07T_KhuyenMai_TangHang c
                  WHERE c.ID1 = t.ID1 AND c.NhomKM <=> t.NhomKM AND IFNULL(c.Huy, 0) = 0 AND IFNULL(c.KMai, 0) = 0)
      AND NOT EXISTS (SELECT 1 FROM S07T_KhuyenMai_TangHang c
                      WHERE c.ID1 = t.ID1 AND c.NhomKM <=> t.NhomKM AND IFNULL(c.Huy, 0) = 0 AND IFNULL(c.KMai, 0) = 0
                        AND IFNULL(c.SoLuong, 0) <= 0)
    ORDER BY t.ID1, t.NhomKM, t.KMai, t.ID;
END $$

-- Bill discount of invoice promotion p_MaKM for goods total p_SoTien: the band with
-- TuGiaTri <= p_SoTien < DenGiaTri (DenGiaTri 0 / empty = no upper limit; of several, the highest
-- TuGiaTri). One row CK (%), STCK (1 = the amount TienCK applies), TienCK, each worked out from the
-- other; no row when no band fits.
DROP PROCEDURE IF EXISTS S07S_TinhChietKhauHoaDon $$
CREATE PROCEDURE S07S_TinhChietKhauHoaDon(IN p_MaKM VARCHAR(500), IN p_SoTien DOUBLE)
BEGIN
    DECLARE vTien DOUBLE DEFAULT IFNULL(p_SoTien, 0);
    DROP TEMPORARY TABLE IF EXISTS tmp_S07S_TinhChietKhauHoaDon;
    CREATE TEMPORARY TABLE tmp_S07S_TinhChietKhauHoaDon (
        CK          double       NULL,
        STCK        tinyint(1)   NULL,
        TienCK      double       NULL,
        TuGiaTri    double       NULL,
        DenGiaTri   double       NULL
    );
    INSERT INTO tmp_S07S_TinhChietKhauHoaDon (CK, STCK, TienCK, TuGiaTri, DenGiaTri)
    SELECT IF(x.vSTCK = 1, IF(vTien <> 0, ROUND(x.TienCK * 100 / vTien, 4), 0), x.CK),
           x.vSTCK,
           IF(x.vSTCK = 1, x.TienCK, ROUND(vTien * x.CK / 100, 0)),
           x.TuGiaTri, x.DenGiaTri
    FROM (SELECT IFNULL(b.CK, 0) AS CK, IFNULL(b.TienCK, 0) AS TienCK,
                 CASE WHEN IFNULL(b.CK, 0) = 0 AND IFNULL(b.TienCK, 0) <> 0 THEN 1
                      WHEN IFNULL(b.TienCK, 0) = 0 THEN 0
                      ELSE IF(IFNULL(b.STCK, 0) = 0, 0, 1) END AS vSTCK,
                 IFNULL(b.TuGiaTri, 0) AS TuGiaTri, b.DenGiaTri
          FROM S07T_KhuyenMai_HoaDon b
          JOIN S07T_KhuyenMai k ON k.ID1 = b.ID1
          WHERE b.ID1 = p_MaKM AND IFNULL(b.Huy, 0) = 0 AND IFNULL(k.Huy, 0) = 0
            AND IFNULL(b.TuGiaTri, 0) <= vTien
            AND (IFNULL(b.DenGiaTri, 0) = 0 OR vTien < b.DenGiaTri)
          ORDER BY IFNULL(b.TuGiaTri, 0) DESC, b.ID DESC
          LIMIT 1) x;
    SELECT CK, STCK, TienCK, TuGiaTri, DenGiaTri FROM tmp_S07S_TinhChietKhauHoaDon;
    DROP TEMPORARY TABLE IF EXISTS tmp_S07S_TinhChietKhauHoaDon;
END $$

-- ---------------------------------------------------------------------------------------------
-- VIP cards: information and sales reports
-- ---------------------------------------------------------------------------------------------

-- Every card with its total points (SoDiemMacDinh + DiemTichLuy) and the discount of the points
-- band it falls in (S07T_KhaiBaoMucChietKhau, TuGiaTri <= points < DenGiaTri; else its own rate).
DROP PROCEDURE IF EXISTS S07S_GetInfo_TheVip $$
CREATE PROCEDURE S07S_GetInfo_TheVip()
BEGIN
    SELECT t.MaThe, t.MaThe2, t.TenThe_V, t.TenThe_E, t.TenKH, t.DiaChi, t.DienThoai, t.SinhNhat,
           t.NgayPhatHanh, t.NgayHetHan, t.SuDung, t.DiemTichLuy, t.SoDiemMacDinh,
           IFNULL(t.SoDiemMacDinh, 0) + IFNULL(t.DiemTichLuy, 0) AS TongDiem, t.HeSoQuyDoiDiem,
           IFNULL((SELECT m.ChietKhau FROM S07T_KhaiBaoMucChietKhau m
                   WHERE IFNULL(t.SoDiemMacDinh, 0) + IFNULL(t.DiemTichLuy, 0) >= IFNULL(m.TuGiaTri, 0)
                     AND IFNULL(t.SoDiemMacDinh, 0) + IFNULL(t.DiemTichLuy, 0) < m.DenGiaTri
                   ORDER BY m.TuGiaTri DESC LIMIT 1), IFNULL(t.MucChietKhau, 0)) AS MucChietKhau
    FROM S07T_TheVip t
    ORDER BY t.MaThe;
END $$

-- The same for the cards that can be used today (in use, issued, not expired).
DROP PROCEDURE IF EXISTS S07S_LayThongTin_TheVip $$
CREATE PROCEDURE S07S_LayThongTin_TheVip()
BEGIN
    SELECT t.MaThe, t.MaThe2, t.TenThe_V, t.TenThe_E, t.TenKH, t.DiaChi, t.DienThoai, t.SinhNhat,
           t.NgayPhatHanh, t.NgayHetHan, t.DiemTichLuy, t.SoDiemMacDinh,
           IFNULL(t.SoDiemMacDinh, 0) + IFNULL(t.DiemTichLuy, 0) AS TongDiem, t.HeSoQuyDoiDiem,
           IFNULL((SELECT m.ChietKhau FROM S07T_KhaiBaoMucChietKhau m
                   WHERE IFNULL(t.SoDiemMacDinh, 0) + IFNULL(t.DiemTichLuy, 0) >= IFNULL(m.TuGiaTri, 0)
                     AND IFNULL(t.SoDiemMacDinh, 0) + IFNULL(t.DiemTichLuy, 0) < m.DenGiaTri
                   ORDER BY m.TuGiaTri DESC LIMIT 1), IFNULL(t.MucChietKhau, 0)) AS MucChietKhau
    FROM S07T_TheVip t
    WHERE IFNULL(t.SuDung, 0) = 1
      AND (t.NgayPhatHanh IS NULL OR t.NgayPhatHanh <= NOW())
      AND (t.NgayHetHan IS NULL OR t.NgayHetHan >= CURDATE())
    ORDER BY t.MaThe;
END $$

-- Sales per card (paid bills carrying the card's code or second code, cancelled ones left out):
-- card p_MaTheVip ('' = all), holder name containing p_TenKH. Cards without sales show 0.
DROP PROCEDURE IF EXISTS S07S_BCDoanhSoTheVip $$
CREATE PROCEDURE S07S_BCDoanhSoTheVip(IN p_MaTheVip VARCHAR(500), IN p_TenKH VARCHAR(500), IN p_lang VARCHAR(500))
BEGIN
    SELECT t.MaThe AS MaTheVip,
           MAX(IF(IFNULL(p_lang, '') IN ('', 'v', 'vi'), t.TenThe_V, IFNULL(NULLIF(t.TenThe_E, ''), t.TenThe_V))) AS TenThe,
           MAX(t.TenKH) AS TenKH, MAX(t.DiaChi) AS DiaChi, MAX(t.DienThoai) AS DienThoai,
           MAX(IFNULL(t.DiemTichLuy, 0)) AS DiemTichLuy,
           MAX(IFNULL(t.SoDiemMacDinh, 0) + IFNULL(t.DiemTichLuy, 0)) AS TongDiem,
           COUNT(h.ID1) AS SoHoaDon, IFNULL(SUM(h.TienHang), 0) AS TienHang, IFNULL(SUM(h.TienCK), 0) AS TienCK,
           IFNULL(SUM(h.TongTien), 0) AS TongTien
    FROM S07T_TheVip t
    LEFT JOIN S04T_HOADONBAN_INFO h
           ON IFNULL(h.Huy, 0) = 0 AND IFNULL(h.MaTheVip, '') <> ''
          AND (h.MaTheVip = t.MaThe OR h.MaTheVip = t.MaThe2)
    WHERE (IFNULL(p_MaTheVip, '') = '' OR t.MaThe = p_MaTheVip)
      AND (IFNULL(p_TenKH, '') = '' OR t.TenKH LIKE CONCAT('%', p_TenKH, '%'))
    GROUP BY t.MaThe
    ORDER BY t.MaThe;
END $$

-- Paid bills of card p_MaTheVip (by its code or second code; cancelled ones left out);
-- MaPhieu = the bill number, PhiPhucVu = the service fee amount.
DROP PROCEDURE IF EXISTS S07S_BCDoanhSoTheVipChiTiet $$
CREATE PROCEDURE S07S_BCDoanhSoTheVipChiTiet(IN p_MaTheVip VARCHAR(500), IN p_lang VARCHAR(500))
BEGIN
    SELECT h.ID1, h.ID2 AS MaPhieu, h.NgayHT, h.MaKV,
           IF(IFNULL(p_lang, '') IN ('', 'v', 'vi'), k.TenKV_V, IFNULL(NULLIF(k.TenKV_E, ''), k.TenKV_V)) AS TenKV,
           h.MaBan, h.MaTheVip,
           IFNULL(h.TienHang, 0) AS TienHang, IFNULL(h.TienThue, 0) AS TienThue, IFNULL(h.TienCK, 0) AS TienCK,
           IFNULL(h.TienPhiPhucVu, 0) AS PhiPhucVu, IFNULL(h.TongTien, 0) AS TongTien
    FROM S04T_HOADONBAN_INFO h
    LEFT JOIN S00T_KhuVuc k ON k.MaKV = h.MaKV
    WHERE IFNULL(h.Huy, 0) = 0 AND IFNULL(p_MaTheVip, '') <> ''
      AND (h.MaTheVip = p_MaTheVip
           OR h.MaTheVip IN (SELECT NULLIF(v.MaThe2, '') FROM S07T_TheVip v WHERE v.MaThe = p_MaTheVip))
    ORDER BY h.NgayHT, h.ID1;
END $$

-- ---------------------------------------------------------------------------------------------
-- VIP points. A paid bill (S04T_HOADONBAN_INFO, not cancelled) carrying MaTheVip earns
-- FLOOR(TongTien / HeSoQuyDoiDiem) * HeSoQuyDoiDiem_SoDiem points ("HeSoQuyDoiDiem VND -> points",
-- SoDiem 0 / empty = 1; no points when HeSoQuyDoiDiem <= 0). A point exchange (S07F_DoiDiem: a row
-- of S04T_PhieuTraHangKH_INFO whose ID1 starts with 'DoiDiem', TongTien = points *
-- HeSoQuyDoiDiem) spends TongTien / HeSoQuyDoiDiem points (the DiemQuyDoi setting, default 200,
-- when the card has no rate). Cancelling or deleting either row gives the points back.
-- ---------------------------------------------------------------------------------------------

DROP FUNCTION IF EXISTS S07F_TinhDiemTheVip $$
CREATE FUNCTION S07F_TinhDiemTheVip(p_MaThe VARCHAR(50), p_SoTien DOUBLE) RETURNS DOUBLE
    READS SQL DATA
BEGIN
    DECLARE vHeSo DOUBLE;
    DECLARE vSoDiem DOUBLE;
    SELECT HeSoQuyDoiDiem, HeSoQuyDoiDiem_SoDiem INTO vHeSo, vSoDiem
    FROM S07T_TheVip
    WHERE MaThe = p_MaThe OR MaThe2 = p_MaThe
    ORDER BY MaThe = p_MaThe DESC
    LIMIT 1;
    IF IFNULL(vHeSo, 0) <= 0 OR IFNULL(p_SoTien, 0) <= 0 THEN
        RETURN 0;
    END IF;
    RETURN FLOOR(p_SoTien / vHeSo) * IFNULL(NULLIF(vSoDiem, 0), 1);
END $$

DROP FUNCTION IF EXISTS S07F_DiemDoiTheVip $$
CREATE FUNCTION S07F_DiemDoiTheVip(p_MaThe VARCHAR(50), p_SoTien DOUBLE) RETURNS DOUBLE
    READS SQL DATA
BEGIN
    DECLARE vHeSo DOUBLE;
    SELECT HeSoQuyDoiDiem INTO vHeSo
    FROM S07T_TheVip
    WHERE MaThe = p_MaThe OR MaThe2 = p_MaThe
    ORDER BY MaThe = p_MaThe DESC
    LIMIT 1;
    IF IFNULL(vHeSo, 0) > 0 THEN
        RETURN IFNULL(p_SoTien, 0) / vHeSo;
    END IF;
    RETURN IFNULL((SELECT CAST(NULLIF(TRIM(GiaTri), '') AS DOUBLE) FROM S00T_HeThong WHERE MaTS = 'DiemQuyDoi' LIMIT 1), 200);
END $$

-- Adds p_Diem (negative = takes away) to the accumulated points of card p_MaThe (or the card whose
-- second code it is).
DROP PROCEDURE IF EXISTS S07S_CongDiemTheVip $$
CREATE PROCEDURE S07S_CongDiemTheVip(IN p_MaThe VARCHAR(50), IN p_Diem DOUBLE)
BEGIN
    DECLARE vMaThe VARCHAR(50);
    IF IFNULL(p_MaThe, '') <> '' AND IFNULL(p_Diem, 0) <> 0 THEN
        SET vMaThe = (SELECT MaThe FROM S07T_TheVip WHERE MaThe = p_MaThe OR MaThe2 = p_MaThe
                      ORDER BY MaThe = p_MaThe DESC LIMIT 1);
        IF vMaThe IS NOT NULL THEN
            UPDATE S07T_TheVip SET DiemTichLuy = IFNULL(DiemTichLuy, 0) + p_Diem WHERE MaThe = vMaThe;
        END IF;
    END IF;
END $$

DROP TRIGGER IF EXISTS S04T_HOADONBAN_INFO_DiemVip_Them $$
CREATE TRIGGER S04T_HOADONBAN_INFO_DiemVip_Them AFTER INSERT ON S04T_HOADONBAN_INFO
FOR EACH ROW
BEGIN
    IF IFNULL(NEW.MaTheVip, '') <> '' AND IFNULL(NEW.Huy, 0) = 0 THEN
        CALL S07S_CongDiemTheVip(NEW.MaTheVip, S07F_TinhDiemTheVip(NEW.MaTheVip, NEW.TongTien));
    END IF;
END $$

DROP TRIGGER IF EXISTS S04T_HOADONBAN_INFO_DiemVip_Sua $$
CREATE TRIGGER S04T_HOADONBAN_INFO_DiemVip_Sua AFTER UPDATE ON S04T_HOADONBAN_INFO
FOR EACH ROW
BEGIN
    IF NOT (IFNULL(OLD.MaTheVip, '') <=> IFNULL(NEW.MaTheVip, '') AND IFNULL(OLD.Huy, 0) <=> IFNULL(NEW.Huy, 0)
            AND IFNULL(OLD.TongTien, 0) <=> IFNULL(NEW.TongTien, 0)) THEN
        IF IFNULL(OLD.MaTheVip, '') <> '' AND IFNULL(OLD.Huy, 0) = 0 THEN
            CALL S07S_CongDiemTheVip(OLD.MaTheVip, -S07F_TinhDiemTheVip(OLD.MaTheVip, OLD.TongTien));
        END IF;
        IF IFNULL(NEW.MaTheVip, '') <> '' AND IFNULL(NEW.Huy, 0) = 0 THEN
            CALL S07S_CongDiemTheVip(NEW.MaTheVip, S07F_TinhDiemTheVip(NEW.MaTheVip, NEW.TongTien));
        END IF;
    END IF;
END $$

DROP TRIGGER IF EXISTS S04T_HOADONBAN_INFO_DiemVip_Xoa $$
CREATE TRIGGER S04T_HOADONBAN_INFO_DiemVip_Xoa AFTER DELETE ON S04T_HOADONBAN_INFO
FOR EACH ROW
BEGIN
    IF IFNULL(OLD.MaTheVip, '') <> '' AND IFNULL(OLD.Huy, 0) = 0 THEN
        CALL S07S_CongDiemTheVip(OLD.MaTheVip, -S07F_TinhDiemTheVip(OLD.MaTheVip, OLD.TongTien));
    END IF;
END $$

DROP TRIGGER IF EXISTS S04T_PhieuTraHangKH_INFO_DoiDiem_Them $$
CREATE TRIGGER S04T_PhieuTraHangKH_INFO_DoiDiem_Them AFTER INSERT ON S04T_PhieuTraHangKH_INFO
FOR EACH ROW
BEGIN
    IF NEW.ID1 LIKE 'DoiDiem%' AND IFNULL(NEW.MaTheVip, '') <> '' AND IFNULL(NEW.Huy, 0) = 0 THEN
        CALL S07S_CongDiemTheVip(NEW.MaTheVip, -S07F_DiemDoiTheVip(NEW.MaTheVip, NEW.TongTien));
    END IF;
END $$

DROP TRIGGER IF EXISTS S04T_PhieuTraHangKH_INFO_DoiDiem_Sua $$
CREATE TRIGGER S04T_PhieuTraHangKH_INFO_DoiDiem_Sua AFTER UPDATE ON S04T_PhieuTraHangKH_INFO
FOR EACH ROW
BEGIN
    IF NOT (IFNULL(OLD.MaTheVip, '') <=> IFNULL(NEW.MaTheVip, '') AND IFNULL(OLD.Huy, 0) <=> IFNULL(NEW.Huy, 0)
            AND IFNULL(OLD.TongTien, 0) <=> IFNULL(NEW.TongTien, 0) AND OLD.ID1 <=> NEW.ID1) THEN
        IF OLD.ID1 LIKE 'DoiDiem%' AND IFNULL(OLD.MaTheVip, '') <> '' AND IFNULL(OLD.Huy, 0) = 0 THEN
            CALL S07S_CongDiemTheVip(OLD.MaTheVip, S07F_DiemDoiTheVip(OLD.MaTheVip, OLD.TongTien));
        END IF;
        IF NEW.ID1 LIKE 'DoiDiem%' AND IFNULL(NEW.MaTheVip, '') <> '' AND IFNULL(NEW.Huy, 0) = 0 THEN
            CALL S07S_CongDiemTheVip(NEW.MaTheVip, -S07F_DiemDoiTheVip(NEW.MaTheVip, NEW.TongTien));
        END IF;
    END IF;
END $$

DROP TRIGGER IF EXISTS S04T_PhieuTraHangKH_INFO_DoiDiem_Xoa $$
CREATE TRIGGER S04T_PhieuTraHangKH_INFO_DoiDiem_Xoa AFTER DELETE ON S04T_PhieuTraHangKH_INFO
FOR EACH ROW
BEGIN
    IF OLD.ID1 LIKE 'DoiDiem%' AND IFNULL(OLD.MaTheVip, '') <> '' AND IFNULL(OLD.Huy, 0) = 0 THEN
        CALL S07S_CongDiemTheVip(OLD.MaTheVip, S07F_DiemDoiTheVip(OLD.MaTheVip, OLD.TongTien));
    END IF;
END $$

DELIMITER ;
