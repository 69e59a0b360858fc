-- EvnoNor database: purchasing procedures S03S_ (MariaDB dialect). Purchase orders
-- (S03T_DonDatHangMua_*) move no stock; purchase invoices (S03T_HoaDonMua_*) receive the line
-- quantities into the line warehouse (MaKho, the header warehouse stamped on every line) and
-- returns to suppliers (S03T_PhieuTraHangNCC_*) issue them from it. An invoice refers to its
-- order by INFO.DonDatHang (order ID1) / DonDatHang2 (order ID2). Cancelled vouchers (Huy = 1)
-- are left out. Names follow @lang: 'v' (or empty) Vietnamese, otherwise English (Vietnamese when the
-- English name is empty). Dates come as text 'yyyy-MM-dd' or 'yyyy-MM-dd HH:mm:ss'; NULL or ''
-- means no bound. An empty filter means all.

SET NAMES utf8mb4;

DELIMITER $$

-- ---------------------------------------------------------------------------------------------
-- Header and line loaders: the table's columns plus the names the screens show.
-- ---------------------------------------------------------------------------------------------

DROP PROCEDURE IF EXISTS S03S_GetDataInfo_DonDatHangMua $$
CREATE PROCEDURE S03S_GetDataInfo_DonDatHangMua(p_ID1 VARCHAR(500), p_lang VARCHAR(500))
BEGIN
    DECLARE vn TINYINT(1) DEFAULT IFNULL(p_lang, '') IN ('', 'v', 'vi');
    SELECT h.*,
           IF(vn, kh.TenKH_V, IFNULL(NULLIF(kh.TenKH_E, ''), kh.TenKH_V)) AS TenKH,
           IF(vn, nv.TenKH_V, IFNULL(NULLIF(nv.TenKH_E, ''), nv.TenKH_V)) AS TenNVLap
    FROM S03T_DonDatHangMua_INFO h
    LEFT JOIN S00T_KhachHang kh ON kh.MaKH = h.MaKH
    LEFT JOIN S00T_KhachHang nv ON nv.MaKH = h.MaNVLap
    WHERE h.ID1 = p_ID1 AND IFNULL(h.Huy, 0) = 0;
END $$

DROP PROCEDURE IF EXISTS S03S_GetDataInfo_HoaDonMuaHang $$
CREATE PROCEDURE S03S_GetDataInfo_HoaDonMuaHang(p_ID1 VARCHAR(500), p_lang VARCHAR(500))
BEGIN
    DECLARE vn TINYINT(1) DEFAULT IFNULL(p_lang, '') IN ('', 'v', 'vi');
    SELECT h.*,
           IF(vn, kh.TenKH_V, IFNULL(NULLIF(kh.TenKH_E, ''), kh.TenKH_V)) AS TenKH,
           IF(vn, nv.TenKH_V, IFNULL(NULLIF(nv.TenKH_E, ''), nv.TenKH_V)) AS TenNVLap,
           IF(vn, k.TenKho_V, IFNULL(NULLIF(k.TenKho_E, ''), k.TenKho_V)) AS TenKho
    FROM S03T_HoaDonMua_INFO h
    LEFT JOIN S00T_KhachHang kh ON kh.MaKH = h.MaKH
    LEFT JOIN S00T_KhachHang nv ON nv.MaKH = h.MaNVLap
    LEFT JOIN S00T_DMKho k ON k.MaKho = h.MaKho
    WHERE h.ID1 = p_ID1 AND IFNULL(h.Huy, 0) = 0;
END $$

DROP PROCEDURE IF EXISTS S03S_GetDataInfo_PhieuTraHangNCC $$
CREATE PROCEDURE S03S_GetDataInfo_PhieuTraHangNCC(p_ID1 VARCHAR(500), p_lang VARCHAR(500))
BEGIN
    DECLARE vn TINYINT(1) DEFAULT IFNULL(p_lang, '') IN ('', 'v', 'vi');
    SELECT h.*,
           IF(vn, kh.TenKH_V, IFNULL(NULLIF(kh.TenKH_E, ''), kh.TenKH_V)) AS TenKH,
           IF(vn, nv.TenKH_V, IFNULL(NULLIF(nv.TenKH_E, ''), nv.TenKH_V)) AS TenNVLap,
           IF(vn, k.TenKho_V, IFNULL(NULLIF(k.TenKho_E, ''), k.TenKho_V)) AS TenKho
    FROM S03T_PhieuTraHangNCC_INFO h
    LEFT JOIN S00T_KhachHang kh ON kh.MaKH = h.MaKH
    LEFT JOIN S00T_KhachHang nv ON nv.MaKH = h.MaNVLap
    LEFT JOIN S00T_DMKho k ON k.MaKho = h.MaKho
    WHERE h.ID1 = p_ID1 AND IFNULL(h.Huy, 0) = 0;
END $$

DROP PROCEDURE IF EXISTS S03S_GetDataItem_DonDatHangMua $$
CREATE PROCEDURE S03S_GetDataItem_DonDatHangMua(p_ID1 VARCHAR(500), p_lang VARCHAR(500))
BEGIN
    DECLARE vn TINYINT(1) DEFAULT IFNULL(p_lang, '') IN ('', 'v', 'vi');
    SELECT i.ID, i.ID1, i.MaHang,
           IF(vn, g.TenHang_V, IFNULL(NULLIF(g.TenHang_E, ''), g.TenHang_V)) AS TenHang,
           g.DVT, i.SoLuong, i.DonGia, i.ThanhTien, i.STTien, i.Huy
    FROM S03T_DonDatHangMua_ITEM i
    LEFT JOIN S00T_HangHoa g ON g.MaHang = i.MaHang
    WHERE i.ID1 = p_ID1 AND IFNULL(i.Huy, 0) = 0
    ORDER BY i.ID;
END $$

DROP PROCEDURE IF EXISTS S03S_GetDataItem_HoaDonMuaHang $$
CREATE PROCEDURE S03S_GetDataItem_HoaDonMuaHang(p_ID1 VARCHAR(500), p_lang VARCHAR(500))
BEGIN
    DECLARE vn TINYINT(1) DEFAULT IFNULL(p_lang, '') IN ('', 'v', 'vi');
    SELECT i.ID, i.ID1, i.MaHang,
           IF(vn, g.TenHang_V, IFNULL(NULLIF(g.TenHang_E, ''), g.TenHang_V)) AS TenHang,
           g.DVT, i.MaKho,
           IF(vn, k.TenKho_V, IFNULL(NULLIF(k.TenKho_E, ''), k.TenKho_V)) AS TenKho,
           i.SoLuong, i.DonGia, i.ThanhTien, i.ChiPhi, i.STTien, i.Huy
    FROM S03T_HoaDonMua_ITEM i
    LEFT JOIN S00T_HangHoa g ON g.MaHang = i.MaHang
    LEFT JOIN S00T_DMKho k ON k.MaKho = i.MaKho
    WHERE i.ID1 = p_ID1 AND IFNULL(i.Huy, 0) = 0
    ORDER BY i.ID;
END $$

DROP PROCEDURE IF EXISTS S03S_GetDataItem_PhieuTraHangNCC $$
CREATE PROCEDURE S03S_GetDataItem_PhieuTraHangNCC(p_ID1 VARCHAR(500), p_lang VARCHAR(500))
BEGIN
    DECLARE vn TINYINT(1) DEFAULT IFNULL(p_lang, '') IN ('', 'v', 'vi');
    SELECT i.ID, i.ID1, i.MaHang,
           IF(vn, g.TenHang_V, IFNULL(NULLIF(g.TenHang_E, ''), g.TenHang_V)) AS TenHang,
           g.DVT, i.MaKho,
           IF(vn, k.TenKho_V, IFNULL(NULLIF(k.TenKho_E, ''), k.TenKho_V)) AS TenKho,
           i.SoLuong, i.DonGia, i.ThanhTien, i.MaHDMua, i.MaHDMua2, i.STTien, i.Huy
    FROM S03T_PhieuTraHangNCC_ITEM i
    LEFT JOIN S00T_HangHoa g ON g.MaHang = i.MaHang
    LEFT JOIN S00T_DMKho k ON k.MaKho = i.MaKho
    WHERE i.ID1 = p_ID1 AND IFNULL(i.Huy, 0) = 0
    ORDER BY i.ID;
END $$

-- ---------------------------------------------------------------------------------------------
-- Lines of order @ID1 still to be invoiced, to copy into a purchase invoice: per item, the
-- quantity already on (not cancelled) invoices of this order is taken off the order's lines in
-- line order; fully invoiced lines are left out.
-- ---------------------------------------------------------------------------------------------

DROP PROCEDURE IF EXISTS S03S_GetData_DonDatHangMua $$
CREATE PROCEDURE S03S_GetData_DonDatHangMua(p_ID1 VARCHAR(500), p_lang VARCHAR(500))
BEGIN
    DECLARE vn TINYINT(1) DEFAULT IFNULL(p_lang, '') IN ('', 'v', 'vi');
    SELECT x.MaHang,
           IF(vn, g.TenHang_V, IFNULL(NULLIF(g.TenHang_E, ''), g.TenHang_V)) AS TenHang,
           g.DVT, x.ConLai AS SoLuong, x.DonGia,
           IF(x.ConLai = x.SoLuong, x.ThanhTien, ROUND(x.ConLai * x.DonGia, 4)) AS ThanhTien
    FROM (
        SELECT o.ID, o.MaHang, o.SoLuong, o.DonGia, o.ThanhTien,
               GREATEST(0, LEAST(o.SoLuong, o.LuyKe - IFNULL(n.DaNhap, 0))) AS ConLai
        FROM (
            SELECT i.ID, i.MaHang, IFNULL(i.SoLuong, 0) AS SoLuong, i.DonGia, i.ThanhTien,
                   SUM(IFNULL(i.SoLuong, 0)) OVER (PARTITION BY i.MaHang ORDER BY i.ID) AS LuyKe
            FROM S03T_DonDatHangMua_ITEM i
            JOIN S03T_DonDatHangMua_INFO h ON h.ID1 = i.ID1
            WHERE i.ID1 = p_ID1 AND IFNULL(h.Huy, 0) = 0 AND IFNULL(i.Huy, 0) = 0
        ) o
        LEFT JOIN (
            SELECT i.MaHang, SUM(i.SoLuong) AS DaNhap
            FROM S03T_HoaDonMua_ITEM i
            JOIN S03T_HoaDonMua_INFO h ON h.ID1 = i.ID1
            WHERE h.DonDatHang = p_ID1 AND IFNULL(h.Huy, 0) = 0 AND IFNULL(i.Huy, 0) = 0
            GROUP BY i.MaHang
        ) n ON n.MaHang = o.MaHang
    ) x
    LEFT JOIN S00T_HangHoa g ON g.MaHang = x.MaHang
    WHERE x.ConLai > 0
    ORDER BY x.ID;
END $$

-- Earlier purchase prices of @MaHang from supplier @MaKH (newest first), to pick a return price;
-- MaHoaDon = invoice ID1, MaPhieu = invoice ID2.
DROP PROCEDURE IF EXISTS S03S_GetDonGiaFormHoaDonMua $$
CREATE PROCEDURE S03S_GetDonGiaFormHoaDonMua(p_MaKH VARCHAR(500), p_MaHang VARCHAR(500),
    p_lang VARCHAR(500))
BEGIN
    DECLARE vn TINYINT(1) DEFAULT IFNULL(p_lang, '') IN ('', 'v', 'vi');
    SELECT i.MaHang,
           IF(vn, g.TenHang_V, IFNULL(NULLIF(g.TenHang_E, ''), g.TenHang_V)) AS TenHang,
           i.DonGia, h.ID1 AS MaHoaDon, h.ID2 AS MaPhieu, h.NgayHT,
           h.SoHoaDon, h.SoSeri, i.SoLuong, i.MaKho
    FROM S03T_HoaDonMua_ITEM i
    JOIN S03T_HoaDonMua_INFO h ON h.ID1 = i.ID1
    LEFT JOIN S00T_HangHoa g ON g.MaHang = i.MaHang
    WHERE IFNULL(h.Huy, 0) = 0 AND IFNULL(i.Huy, 0) = 0
      AND (IFNULL(p_MaKH, '') = '' OR h.MaKH = p_MaKH)
      AND (IFNULL(p_MaHang, '') = '' OR i.MaHang = p_MaHang)
    ORDER BY h.NgayHT DESC, h.ID2 DESC, i.ID;
END $$

-- ---------------------------------------------------------------------------------------------
-- Lists: one row per voucher. @Type 0 (grid) and 1 (export) give all vouchers; for purchase
-- orders a NULL @Type (the order picker of the purchase invoice leaves it out) gives only orders
-- with a quantity still to be invoiced.
-- ---------------------------------------------------------------------------------------------

DROP PROCEDURE IF EXISTS S03S_GetList_DonDatHangMua $$
CREATE PROCEDURE S03S_GetList_DonDatHangMua(p_TuNgay VARCHAR(500), p_DenNgay VARCHAR(500),
    p_MaNV VARCHAR(500), p_MaKH VARCHAR(500), p_MaHD VARCHAR(500), p_TenHD VARCHAR(500),
    p_lang VARCHAR(500), p_Type VARCHAR(500))
BEGIN
    DECLARE vn TINYINT(1) DEFAULT IFNULL(p_lang, '') IN ('', 'v', 'vi');
    DECLARE d1 DATE DEFAULT CAST(NULLIF(TRIM(p_TuNgay), '') AS DATE);
    DECLARE d2 DATE DEFAULT CAST(NULLIF(TRIM(p_DenNgay), '') AS DATE);
    DECLARE chiConLai TINYINT(1) DEFAULT p_Type IS NULL;
    SELECT h.ID1, h.ID2, h.NgayLap, h.NgayGiao, h.MaKH,
           IF(vn, kh.TenKH_V, IFNULL(NULLIF(kh.TenKH_E, ''), kh.TenKH_V)) AS TenKH,
           h.DiaChi, h.DienThoai, h.MaNVLap,
           IF(vn, nv.TenKH_V, IFNULL(NULLIF(nv.TenKH_E, ''), nv.TenKH_V)) AS TenNVLap,
           h.TenHD, h.ThueSuat, h.TienHang, h.TienThue, h.TienCoc, h.TongTien, h.GhiChu, h.KhoaSo,
           IFNULL(o.SoLuong, 0) AS SoLuong,
           IFNULL(o.SoLuong, 0) - IFNULL(o.ConLai, 0) AS SoLuongDaNhap,
           IFNULL(o.ConLai, 0) AS SoLuongConLai
    FROM S03T_DonDatHangMua_INFO h
    LEFT JOIN S00T_KhachHang kh ON kh.MaKH = h.MaKH
    LEFT JOIN S00T_KhachHang nv ON nv.MaKH = h.MaNVLap
    LEFT JOIN (
        SELECT d.ID1, SUM(d.SoLuong) AS SoLuong, SUM(GREATEST(0, d.SoLuong - IFNULL(n.DaNhap, 0))) AS ConLai
        FROM (
            SELECT i.ID1, i.MaHang, SUM(IFNULL(i.SoLuong, 0)) AS SoLuong
            FROM S03T_DonDatHangMua_ITEM i
            WHERE IFNULL(i.Huy, 0) = 0
            GROUP BY i.ID1, i.MaHang
        ) d
        LEFT JOIN (
            SELECT h2.DonDatHang, i.MaHang, SUM(i.SoLuong) AS DaNhap
            FROM S03T_HoaDonMua_ITEM i
            JOIN S03T_HoaDonMua_INFO h2 ON h2.ID1 = i.ID1
            WHERE IFNULL(h2.Huy, 0) = 0 AND IFNULL(i.Huy, 0) = 0 AND IFNULL(h2.DonDatHang, '') <> ''
            GROUP BY h2.DonDatHang, i.MaHang
        ) n ON n.DonDatHang = d.ID1 AND n.MaHang = d.MaHang
        GROUP BY d.ID1
    ) o ON o.ID1 = h.ID1
    WHERE IFNULL(h.Huy, 0) = 0
      AND (d1 IS NULL OR h.NgayLap >= d1)
      AND (d2 IS NULL OR h.NgayLap < d2 + INTERVAL 1 DAY)
      AND (IFNULL(p_MaNV, '') = '' OR h.MaNVLap = p_MaNV)
      AND (IFNULL(p_MaKH, '') = '' OR h.MaKH = p_MaKH)
      AND (IFNULL(p_MaHD, '') = '' OR h.ID1 = p_MaHD OR h.ID2 LIKE CONCAT('%', p_MaHD, '%'))
      AND (IFNULL(p_TenHD, '') = '' OR h.TenHD LIKE CONCAT('%', p_TenHD, '%'))
      AND (chiConLai = 0 OR IFNULL(o.ConLai, 0) > 0)
    ORDER BY h.NgayLap, h.ID2;
END $$

DROP PROCEDURE IF EXISTS S03S_GetList_HoaDonMuaHang $$
CREATE PROCEDURE S03S_GetList_HoaDonMuaHang(p_TuNgay VARCHAR(500), p_DenNgay VARCHAR(500),
    p_MaNV VARCHAR(500), p_MaKH VARCHAR(500), p_MaPhieu VARCHAR(500), p_SoSeri VARCHAR(500),
    p_SoHoaDon VARCHAR(500), p_MaHang VARCHAR(500), p_MaKho VARCHAR(500), p_lang VARCHAR(500),
    p_Type VARCHAR(500))
BEGIN
    DECLARE vn TINYINT(1) DEFAULT IFNULL(p_lang, '') IN ('', 'v', 'vi');
    DECLARE d1 DATE DEFAULT CAST(NULLIF(TRIM(p_TuNgay), '') AS DATE);
    DECLARE d2 DATE DEFAULT CAST(NULLIF(TRIM(p_DenNgay), '') AS DATE);
    SELECT h.ID1, h.ID2, h.NgayLap, h.NgayHT, h.NgayHoaDon, h.SoHoaDon, h.SoSeri, h.LoaiCT,
           h.MaKH,
           IF(vn, kh.TenKH_V, IFNULL(NULLIF(kh.TenKH_E, ''), kh.TenKH_V)) AS TenKH,
           h.MaNVLap,
           IF(vn, nv.TenKH_V, IFNULL(NULLIF(nv.TenKH_E, ''), nv.TenKH_V)) AS TenNVLap,
           h.MaKho,
           IF(vn, k.TenKho_V, IFNULL(NULLIF(k.TenKho_E, ''), k.TenKho_V)) AS TenKho,
           h.DonDatHang, h.DonDatHang2, h.ThueSuat,
           h.TienHang, h.ChiPhi, h.TienThue, h.TongTien, h.GhiChu, h.KhoaSo
    FROM S03T_HoaDonMua_INFO h
    LEFT JOIN S00T_KhachHang kh ON kh.MaKH = h.MaKH
    LEFT JOIN S00T_KhachHang nv ON nv.MaKH = h.MaNVLap
    LEFT JOIN S00T_DMKho k ON k.MaKho = h.MaKho
    WHERE IFNULL(h.Huy, 0) = 0
      AND (d1 IS NULL OR h.NgayHT >= d1)
      AND (d2 IS NULL OR h.NgayHT < d2 + INTERVAL 1 DAY)
      AND (IFNULL(p_MaNV, '') = '' OR h.MaNVLap = p_MaNV)
      AND (IFNULL(p_MaKH, '') = '' OR h.MaKH = p_MaKH)
      AND (IFNULL(p_MaPhieu, '') = '' OR h.ID1 = p_MaPhieu OR h.ID2 LIKE CONCAT('%', p_MaPhieu, '%'))
      AND (IFNULL(p_SoSeri, '') = '' OR h.SoSeri LIKE CONCAT('%', p_SoSeri, '%'))
      AND (IFNULL(p_SoHoaDon, '') = '' OR h.SoHoaDon LIKE CONCAT('%', p_SoHoaDon, '%'))
      AND (IFNULL(p_MaKho, '') = '' OR h.MaKho = p_MaKho
           OR EXISTS (SELECT 1 FROM S03T_HoaDonMua_ITEM i
                      WHERE i.ID1 = h.ID1 AND IFNULL(i.Huy, 0) = 0 AND i.MaKho = p_MaKho))
      AND (IFNULL(p_MaHang, '') = ''
           OR EXISTS (SELECT 1 FROM S03T_HoaDonMua_ITEM i
                      WHERE i.ID1 = h.ID1 AND IFNULL(i.Huy, 0) = 0 AND i.MaHang = p_MaHang))
    ORDER BY h.NgayHT, h.ID2;
END $$

DROP PROCEDURE IF EXISTS S03S_GetList_PhieuTraHangNCC $$
CREATE PROCEDURE S03S_GetList_PhieuTraHangNCC(p_TuNgay VARCHAR(500), p_DenNgay VARCHAR(500),
    p_MaNV VARCHAR(500), p_MaKH VARCHAR(500), p_MaPhieu VARCHAR(500), p_SoSeri VARCHAR(500),
    p_SoHoaDon VARCHAR(500), p_MaHang VARCHAR(500), p_MaKho VARCHAR(500), p_lang VARCHAR(500),
    p_Type VARCHAR(500))
BEGIN
    DECLARE vn TINYINT(1) DEFAULT IFNULL(p_lang, '') IN ('', 'v', 'vi');
    DECLARE d1 DATE DEFAULT CAST(NULLIF(TRIM(p_TuNgay), '') AS DATE);
    DECLARE d2 DATE DEFAULT CAST(NULLIF(TRIM(p_DenNgay), '') AS DATE);
    SELECT h.ID1, h.ID2, h.NgayLap, h.NgayHT, h.NgayHoaDon, h.SoHoaDon, h.SoSeri, h.LoaiCT,
           h.MaKH,
           IF(vn, kh.TenKH_V, IFNULL(NULLIF(kh.TenKH_E, ''), kh.TenKH_V)) AS TenKH,
           h.MaNVLap,
           IF(vn, nv.TenKH_V, IFNULL(NULLIF(nv.TenKH_E, ''), nv.TenKH_V)) AS TenNVLap,
           h.MaKho,
           IF(vn, k.TenKho_V, IFNULL(NULLIF(k.TenKho_E, ''), k.TenKho_V)) AS TenKho,
           h.ThueSuat, h.TienHang, h.TienThue, h.TongTien, h.GhiChu, h.KhoaSo
    FROM S03T_PhieuTraHangNCC_INFO h
    LEFT JOIN S00T_KhachHang kh ON kh.MaKH = h.MaKH
    LEFT JOIN S00T_KhachHang nv ON nv.MaKH = h.MaNVLap
    LEFT JOIN S00T_DMKho k ON k.MaKho = h.MaKho
    WHERE IFNULL(h.Huy, 0) = 0
      AND (d1 IS NULL OR h.NgayHT >= d1)
      AND (d2 IS NULL OR h.NgayHT < d2 + INTERVAL 1 DAY)
      AND (IFNULL(p_MaNV, '') = '' OR h.MaNVLap = p_MaNV)
      AND (IFNULL(p_MaKH, '') = '' OR h.MaKH = p_MaKH)
      AND (IFNULL(p_MaPhieu, '') = '' OR h.ID1 = p_MaPhieu OR h.ID2 LIKE CONCAT('%', p_MaPhieu, '%'))
      AND (IFNULL(p_SoSeri, '') = '' OR h.SoSeri LIKE CONCAT('%', p_SoSeri, '%'))
      AND (IFNULL(p_SoHoaDon, '') = '' OR h.SoHoaDon LIKE CONCAT('%', p_SoHoaDon, '%'))
      AND (IFNULL(p_MaKho, '') = '' OR h.MaKho = p_MaKho
           OR EXISTS (SELECT 1 FROM S03T_PhieuTraHangNCC_ITEM i
                      WHERE i.ID1 = h.ID1 AND IFNULL(i.Huy, 0) = 0 AND i.MaKho = p_MaKho))
      AND (IFNULL(p_MaHang, '') = ''
           OR EXISTS (SELECT 1 FROM S03T_PhieuTraHangNCC_ITEM i
                      WHERE i.ID1 = h.ID1 AND IFNULL(i.Huy, 0) = 0 AND i.MaHang = p_MaHang))
    ORDER BY h.NgayHT, h.ID2;
END $$

DELIMITER ;
