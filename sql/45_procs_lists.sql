-- EvnoNor database: procedures of the list screens S05F_BK_NganQuy, S07F_BK_TheVip and
-- S07F_BK_KhuyenMai, MariaDB dialect. No first-commit code names these; the names follow the
-- S05S_GetList_* / S07S_GetCodeName_* style. Parameters are the screens' T-SQL names with "@"
-- replaced by "p_"; @lang 'v' / 'vi' (or none) gives Vietnamese names (_V), anything else English
-- (_E, falling back to _V). Dates come as text ('yyyy-MM-dd'). @Loai / @Type 1 is the Excel export
-- (only the fund-transfer list shapes it differently; the other two return the same columns).

SET NAMES utf8mb4;

DELIMITER $$

-- Fund transfers (not cancelled) posted between the two dates, by voucher number, fund (either side)
-- and staff.
DROP PROCEDURE IF EXISTS S05S_GetList_NganQuy $$
CREATE PROCEDURE S05S_GetList_NganQuy(IN p_TuNgay VARCHAR(500), IN p_DenNgay VARCHAR(500),
    IN p_MaPhieu VARCHAR(500), IN p_NganQuy VARCHAR(500), IN p_MaNV VARCHAR(500),
    IN p_lang VARCHAR(500), IN p_Loai INT)
BEGIN
    DECLARE dTu DATE DEFAULT CAST(NULLIF(p_TuNgay, '') AS DATE);
    DECLARE dDen DATE DEFAULT CAST(NULLIF(p_DenNgay, '') AS DATE);
    DECLARE bViet TINYINT DEFAULT IFNULL(p_lang, '') IN ('', 'v', 'vi');
    SET p_MaPhieu = IFNULL(p_MaPhieu, '');
    SET p_NganQuy = IFNULL(p_NganQuy, '');
    SET p_MaNV = IFNULL(p_MaNV, '');

    DROP TEMPORARY TABLE IF EXISTS tmp_BK_NganQuy;
    CREATE TEMPORARY TABLE tmp_BK_NganQuy AS
    SELECT q.ID1, q.ID2, q.NgayLap, q.NgayHT,
           q.ChiTuNganQuy, IF(bViet, t.Ten_V, IFNULL(NULLIF(t.Ten_E, ''), t.Ten_V)) AS TenChiTuNganQuy,
           q.ChiDenNganQuy, IF(bViet, d.Ten_V, IFNULL(NULLIF(d.Ten_E, ''), d.Ten_V)) AS TenChiDenNganQuy,
           q.SoTienChi, q.LyDo,
           q.MaNV, IF(bViet, k.TenKH_V, IFNULL(NULLIF(k.TenKH_E, ''), k.TenKH_V)) AS TenNV,
           q.KhoaSo
    FROM S05T_QuanLyNganQuy q
    LEFT JOIN S00T_HinhThucTT t ON t.Ma = q.ChiTuNganQuy
    LEFT JOIN S00T_HinhThucTT d ON d.Ma = q.ChiDenNganQuy
    LEFT JOIN S00T_KhachHang k ON k.MaKH = q.MaNV
    WHERE IFNULL(q.Huy, 0) = 0
      AND (dTu IS NULL OR q.NgayHT >= dTu)
      AND (dDen IS NULL OR q.NgayHT < dDen + INTERVAL 1 DAY)
      AND (p_MaPhieu = '' OR q.ID2 LIKE CONCAT('%', p_MaPhieu, '%'))
      AND (p_NganQuy = '' OR q.ChiTuNganQuy = p_NganQuy OR q.ChiDenNganQuy = p_NganQuy)
      AND (p_MaNV = '' OR q.MaNV = p_MaNV);

    IF IFNULL(p_Loai, 0) = 1 THEN
        SELECT ID2, NgayLap, NgayHT, ChiTuNganQuy, TenChiTuNganQuy, ChiDenNganQuy, TenChiDenNganQuy,
               SoTienChi, LyDo, MaNV, TenNV
        FROM tmp_BK_NganQuy
        ORDER BY NgayHT, ID2;
    ELSE
        SELECT * FROM tmp_BK_NganQuy ORDER BY NgayHT, ID2;
    END IF;
    DROP TEMPORARY TABLE tmp_BK_NganQuy;
END $$

-- VIP cards created between the two dates (cards without a creation date always show), by card
-- code and by customer or card name.
DROP PROCEDURE IF EXISTS S07S_GetList_TheVip $$
CREATE PROCEDURE S07S_GetList_TheVip(IN p_TuNgay VARCHAR(500), IN p_DenNgay VARCHAR(500),
    IN p_MaThe VARCHAR(500), IN p_TenKH VARCHAR(500), IN p_lang VARCHAR(500), IN p_Type INT)
BEGIN
    DECLARE dTu DATE DEFAULT CAST(NULLIF(p_TuNgay, '') AS DATE);
    DECLARE dDen DATE DEFAULT CAST(NULLIF(p_DenNgay, '') AS DATE);
    SET p_MaThe = IFNULL(p_MaThe, '');
    SET p_TenKH = IFNULL(p_TenKH, '');
    SELECT v.MaThe, v.MaThe2,
           IF(IFNULL(p_lang, '') IN ('', 'v', 'vi'), v.TenThe_V, IFNULL(NULLIF(v.TenThe_E, ''), v.TenThe_V)) AS TenThe,
           v.TenKH, v.DiaChi, v.DienThoai, v.SinhNhat, v.NgayPhatHanh, v.NgayHetHan,
           v.MucChietKhau, v.DiemTichLuy, v.GhiChu, v.SuDung, v.NgayTao
    FROM S07T_TheVip v
    WHERE (p_MaThe = '' OR v.MaThe LIKE CONCAT('%', p_MaThe, '%') OR v.MaThe2 LIKE CONCAT('%', p_MaThe, '%'))
      AND (p_TenKH = '' OR v.TenKH LIKE CONCAT('%', p_TenKH, '%') OR v.TenThe_V LIKE CONCAT('%', p_TenKH, '%'))
      AND (dTu IS NULL OR v.NgayTao IS NULL OR v.NgayTao >= dTu)
      AND (dDen IS NULL OR v.NgayTao IS NULL OR v.NgayTao < dDen + INTERVAL 1 DAY)
    ORDER BY v.MaThe;
END $$

-- Promotion kinds: the LoaiKMai values the three promotion forms write.
DROP PROCEDURE IF EXISTS S07S_GetCodeName_LoaiKMai $$
CREATE PROCEDURE S07S_GetCodeName_LoaiKMai(IN p_lang VARCHAR(500))
BEGIN
    DECLARE bViet TINYINT DEFAULT IFNULL(p_lang, '') IN ('', 'v', 'vi');
    SELECT 'KMHoaDon' AS Code, IF(bViet, 'Khuyến mãi theo hóa đơn', 'Bill promotion') AS Name
    UNION ALL
    SELECT 'KMMaHang', IF(bViet, 'Khuyến mãi theo hàng hóa', 'Item promotion')
    UNION ALL
    SELECT 'KMTangHang', IF(bViet, 'Khuyến mãi tặng hàng', 'Free-item promotion');
END $$

-- Promotions (not cancelled) whose period overlaps the two dates, by kind and promotion number.
DROP PROCEDURE IF EXISTS S07S_GetList_KhuyenMai $$
CREATE PROCEDURE S07S_GetList_KhuyenMai(IN p_TuNgay VARCHAR(500), IN p_DenNgay VARCHAR(500),
    IN p_LoaiKMai VARCHAR(500), IN p_MaKM VARCHAR(500), IN p_lang VARCHAR(500), IN p_Type INT)
BEGIN
    DECLARE dTu DATE DEFAULT CAST(NULLIF(p_TuNgay, '') AS DATE);
    DECLARE dDen DATE DEFAULT CAST(NULLIF(p_DenNgay, '') AS DATE);
    DECLARE bViet TINYINT DEFAULT IFNULL(p_lang, '') IN ('', 'v', 'vi');
    SET p_LoaiKMai = IFNULL(p_LoaiKMai, '');
    SET p_MaKM = IFNULL(p_MaKM, '');
    SELECT m.ID1, m.ID2, m.LoaiKMai,
           CASE m.LoaiKMai
               WHEN 'KMHoaDon' THEN IF(bViet, 'Khuyến mãi theo hóa đơn', 'Bill promotion')
               WHEN 'KMMaHang' THEN IF(bViet, 'Khuyến mãi theo hàng hóa', 'Item promotion')
               WHEN 'KMTangHang' THEN IF(bViet, 'Khuyến mãi tặng hàng', 'Free-item promotion')
           END AS TenLoaiKMai,
           IF(bViet, m.TenKM_V, IFNULL(NULLIF(m.TenKM_E, ''), m.TenKM_V)) AS TenKM,
           m.NgayBatDau, m.NgayKetThuc, m.KetThuc,
           m.MaNVLap, IF(bViet, k.TenKH_V, IFNULL(NULLIF(k.TenKH_E, ''), k.TenKH_V)) AS TenNVLap,
           m.GhiChu
    FROM S07T_KhuyenMai m
    LEFT JOIN S00T_KhachHang k ON k.MaKH = m.MaNVLap
    WHERE IFNULL(m.Huy, 0) = 0
      AND (p_LoaiKMai = '' OR m.LoaiKMai = p_LoaiKMai)
      AND (p_MaKM = '' OR m.ID2 LIKE CONCAT('%', p_MaKM, '%'))
      AND (dDen IS NULL OR m.NgayBatDau IS NULL OR m.NgayBatDau < dDen + INTERVAL 1 DAY)
      AND (dTu IS NULL OR m.NgayKetThuc IS NULL OR m.NgayKetThuc >= dTu)
    ORDER BY m.NgayBatDau DESC, m.ID2;
END $$

DELIMITER ;
