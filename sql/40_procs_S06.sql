-- EvnoNor database: recipe procedures S06S_ (MariaDB dialect). S06T_DinhLuong holds, per dish
-- (MaMon), the raw materials (MaNVL) it uses, the quantity per dish (DinhLuong), the warehouse they
-- are issued from (MaKho) and the validity NgayBD..NgayKT (NgayKT NULL or 1900-01-01, the empty
-- date picker, means open-ended). Names follow @lang: 'v' (or empty) Vietnamese, otherwise English
-- (Vietnamese when the English name is empty).

SET NAMES utf8mb4;

DELIMITER $$

-- Recipe lines of dish @MaMon with names; an unknown code gives the empty schema.
DROP PROCEDURE IF EXISTS S06S_GetData_DinhLuong $$
CREATE PROCEDURE S06S_GetData_DinhLuong(p_MaMon VARCHAR(500), p_lang VARCHAR(500))
BEGIN
    DECLARE vn TINYINT(1) DEFAULT IFNULL(p_lang, '') IN ('', 'v', 'vi');
    SELECT dl.ID, dl.MaMon,
           IF(vn, m.TenHang_V, IFNULL(NULLIF(m.TenHang_E, ''), m.TenHang_V)) AS TenMon,
           m.DVT AS DVTMon, dl.MaNVL,
           IF(vn, n.TenHang_V, IFNULL(NULLIF(n.TenHang_E, ''), n.TenHang_V)) AS TenNVL,
           n.DVT AS DVTNVL, dl.MaKho,
           IF(vn, k.TenKho_V, IFNULL(NULLIF(k.TenKho_E, ''), k.TenKho_V)) AS TenKho,
           dl.DinhLuong, dl.NgayBD, dl.NgayKT
    FROM S06T_DinhLuong dl
    LEFT JOIN S00T_HangHoa m ON m.MaHang = dl.MaMon
    LEFT JOIN S00T_HangHoa n ON n.MaHang = dl.MaNVL
    LEFT JOIN S00T_DMKho k ON k.MaKho = dl.MaKho
    WHERE dl.MaMon = p_MaMon
    ORDER BY dl.ID;
END $$

-- Empty recipe rowset: the column layout the import fills and saves into S06T_DinhLuong.
DROP PROCEDURE IF EXISTS S06S_GetListDinhLuongImport $$
CREATE PROCEDURE S06S_GetListDinhLuongImport()
BEGIN
    SELECT ID, MaMon, MaNVL, NgayBD, NgayKT, MaKho, DinhLuong
    FROM S06T_DinhLuong
    WHERE 1 = 0;
END $$

-- Dishes that have a recipe.
DROP PROCEDURE IF EXISTS S06S_GetList_KBDinhLuong $$
CREATE PROCEDURE S06S_GetList_KBDinhLuong(p_lang VARCHAR(500))
BEGIN
    DECLARE vn TINYINT(1) DEFAULT IFNULL(p_lang, '') IN ('', 'v', 'vi');
    SELECT dl.MaMon,
           IF(vn, MAX(m.TenHang_V), IFNULL(NULLIF(MAX(m.TenHang_E), ''), MAX(m.TenHang_V))) AS TenMon,
           MAX(m.DVT) AS DVT, MAX(m.NhomHang) AS NhomHang,
           COUNT(*) AS SoNVL, MIN(dl.NgayBD) AS NgayBD, MAX(dl.NgayKT) AS NgayKT
    FROM S06T_DinhLuong dl
    LEFT JOIN S00T_HangHoa m ON m.MaHang = dl.MaMon
    WHERE IFNULL(dl.MaMon, '') <> ''
    GROUP BY dl.MaMon
    ORDER BY dl.MaMon;
END $$

-- Unit of item @MaHang and whether it already has a recipe (DaTaoDL 1/0).
DROP PROCEDURE IF EXISTS S06S_LayThongTinHH $$
CREATE PROCEDURE S06S_LayThongTinHH(p_MaHang VARCHAR(500))
BEGIN
    SELECT g.MaHang, g.TenHang_V AS TenHang, g.DVT,
           IF(EXISTS (SELECT 1 FROM S06T_DinhLuong dl WHERE dl.MaMon = g.MaHang), 1, 0) AS DaTaoDL
    FROM S00T_HangHoa g
    WHERE g.MaHang = p_MaHang;
END $$

-- ---------------------------------------------------------------------------------------------
-- Recipe issue of day @Ngay: the dishes (LoaiHH 0) on the day's paid bills (S04T_HOADONBAN_*,
-- not cancelled; returned dishes are already taken off the bill lines) times the recipe lines
-- valid that day give, per issuing warehouse, one raw-material issue voucher in
-- S01T_PhieuNXCKho_* (LoaiNX 1, LoaiCT 'XDL', ID1 = ID2 = 'XDL<yyyyMMdd>-<MaKho>', NgayHT = the
-- day 23:59:59, KhoXuat = the warehouse, lines carry it in MaKho). The day's earlier generated
-- vouchers are replaced; a day with a locked (KhoaSo) generated voucher is left as it is.
-- GiaVon is the average cost of the material up to that day (opening stock, stock receipts and
-- purchases less returns to suppliers); S00S_TinhGiaVon may rewrite it later. Goods (LoaiHH 1, 2)
-- sold on bills leave stock through the bill lines themselves. Runs inside the caller's
-- transaction (no commit here).
-- ---------------------------------------------------------------------------------------------

DROP PROCEDURE IF EXISTS S06S_TinhDinhLuong $$
CREATE PROCEDURE S06S_TinhDinhLuong(p_Ngay VARCHAR(500))
main: BEGIN
    DECLARE d DATE DEFAULT CAST(NULLIF(TRIM(p_Ngay), '') AS DATE);
    DECLARE dEnd DATETIME;
    DECLARE khoMD VARCHAR(50);
    DECLARE tienTo VARCHAR(20);
    DECLARE stamp VARCHAR(14) DEFAULT DATE_FORMAT(NOW(), '%Y%m%d%H%i%s');

    IF d IS NULL THEN
        LEAVE main;
    END IF;
    SET dEnd = d + INTERVAL 1 DAY;
    SET tienTo = CONCAT('XDL', DATE_FORMAT(d, '%Y%m%d'), '-');

    IF EXISTS (SELECT 1 FROM S01T_PhieuNXCKho_INFO
               WHERE LoaiNX = 1 AND LoaiCT = 'XDL' AND NgayHT >= d AND NgayHT < dEnd
                 AND IFNULL(KhoaSo, 0) = 1) THEN
        LEAVE main;
    END IF;

    DELETE i FROM S01T_PhieuNXCKho_ITEM i
    JOIN S01T_PhieuNXCKho_INFO h ON h.ID1 = i.ID1
    WHERE h.LoaiNX = 1 AND h.LoaiCT = 'XDL' AND h.NgayHT >= d AND h.NgayHT < dEnd;
    DELETE FROM S01T_PhieuNXCKho_INFO
    WHERE LoaiNX = 1 AND LoaiCT = 'XDL' AND NgayHT >= d AND NgayHT < dEnd;

    SET khoMD = (SELECT MaKho FROM S00T_DMKho ORDER BY IFNULL(KhoMacDinh, 0) DESC, MaKho LIMIT 1);

    DROP TEMPORARY TABLE IF EXISTS tmp_S06S_TinhDinhLuong;
    CREATE TEMPORARY TABLE tmp_S06S_TinhDinhLuong (
        MaKho       varchar(50)   NOT NULL,
        MaHang      varchar(50)   NOT NULL,
        SoLuong     decimal(18,4) NOT NULL DEFAULT 0,
        GiaVon      decimal(18,4) NOT NULL DEFAULT 0,
        PRIMARY KEY (MaKho, MaHang)
    );

    INSERT INTO tmp_S06S_TinhDinhLuong (MaKho, MaHang, SoLuong)
    SELECT x.MaKho, x.MaNVL, ROUND(SUM(x.SL), 4)
    FROM (
        SELECT IFNULL(NULLIF(dl.MaKho, ''), khoMD) AS MaKho, dl.MaNVL,
               IFNULL(s.SoLuong, 0) * IFNULL(dl.DinhLuong, 0) AS SL
        FROM S04T_HOADONBAN_ITEM s
        JOIN S04T_HOADONBAN_INFO h ON h.ID1 = s.ID1
        JOIN S00T_HangHoa g ON g.MaHang = s.MaHang
        JOIN S06T_DinhLuong dl ON dl.MaMon = s.MaHang
        WHERE IFNULL(g.LoaiHH, 0) = 0
          AND IFNULL(h.Huy, 0) = 0 AND IFNULL(s.Huy, 0) = 0
          AND h.NgayHT >= d AND h.NgayHT < dEnd
          AND IFNULL(dl.MaNVL, '') <> ''
          AND (dl.NgayBD IS NULL OR dl.NgayBD <= d)
          AND (dl.NgayKT IS NULL OR dl.NgayKT <= '1900-01-01' OR dl.NgayKT >= d)
    ) x
    WHERE x.MaKho IS NOT NULL
    GROUP BY x.MaKho, x.MaNVL
    HAVING ROUND(SUM(x.SL), 4) > 0;

    UPDATE tmp_S06S_TinhDinhLuong t
    JOIN (
        SELECT c.MaHang,
               IF(SUM(c.SL) > 0, ROUND(SUM(c.GT) / SUM(c.SL), 4), 0) AS GiaVon
        FROM (
            SELECT MaHang, IFNULL(SoLuong, 0) AS SL, IFNULL(ThanhTien, 0) AS GT
            FROM S00T_DKTonKho
            WHERE NgayNhap < dEnd
            UNION ALL
            SELECT i.MaHang, IFNULL(i.SoLuong, 0), IFNULL(i.ThanhTien, 0)
            FROM S01T_PhieuNXCKho_ITEM i
            JOIN S01T_PhieuNXCKho_INFO h ON h.ID1 = i.ID1
            WHERE h.LoaiNX = 0 AND IFNULL(h.Huy, 0) = 0 AND IFNULL(i.Huy, 0) = 0
              AND h.NgayHT < dEnd
            UNION ALL
            SELECT i.MaHang, IFNULL(i.SoLuong, 0), IFNULL(i.ThanhTien, 0) + IFNULL(i.ChiPhi, 0)
            FROM S03T_HoaDonMua_ITEM i
            JOIN S03T_HoaDonMua_INFO h ON h.ID1 = i.ID1
            WHERE IFNULL(h.Huy, 0) = 0 AND IFNULL(i.Huy, 0) = 0 AND h.NgayHT < dEnd
            UNION ALL
            SELECT i.MaHang, -IFNULL(i.SoLuong, 0), -IFNULL(i.ThanhTien, 0)
            FROM S03T_PhieuTraHangNCC_ITEM i
            JOIN S03T_PhieuTraHangNCC_INFO h ON h.ID1 = i.ID1
            WHERE IFNULL(h.Huy, 0) = 0 AND IFNULL(i.Huy, 0) = 0 AND h.NgayHT < dEnd
        ) c
        GROUP BY c.MaHang
    ) gv ON gv.MaHang = t.MaHang
    SET t.GiaVon = GREATEST(gv.GiaVon, 0);

    INSERT INTO S01T_PhieuNXCKho_ITEM (ID1, LoaiNX, MaHang, MaKho, SoLuong, GiaVon, ThanhTien,
                                       STTien, Huy, Field5)
    SELECT LEFT(CONCAT(tienTo, t.MaKho), 50), 1, t.MaHang, t.MaKho, t.SoLuong, t.GiaVon,
           ROUND(t.SoLuong * t.GiaVon, 4), 0, 0, stamp
    FROM tmp_S06S_TinhDinhLuong t
    ORDER BY t.MaKho, t.MaHang;

    INSERT INTO S01T_PhieuNXCKho_INFO (ID1, ID2, LoaiNX, LoaiCT, NgayLap, NgayHT, KhoXuat, GhiChu,
                                       TongSL, TongTien, KhoaSo, Huy)
    SELECT LEFT(CONCAT(tienTo, t.MaKho), 50), LEFT(CONCAT(tienTo, t.MaKho), 50), 1, 'XDL', NOW(),
           TIMESTAMP(d, '23:59:59'), t.MaKho,
           CONCAT('Xuất nguyên vật liệu theo định lượng ngày ', DATE_FORMAT(d, '%d/%m/%Y')),
           SUM(t.SoLuong), SUM(ROUND(t.SoLuong * t.GiaVon, 4)), 0, 0
    FROM tmp_S06S_TinhDinhLuong t
    GROUP BY t.MaKho;

    DROP TEMPORARY TABLE IF EXISTS tmp_S06S_TinhDinhLuong;
END $$

DELIMITER ;
