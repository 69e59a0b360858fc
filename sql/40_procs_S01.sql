-- EvnoNor database: stock procedures S01S_ (MariaDB dialect). Receipts, issues and transfers share
-- S01T_PhieuNXCKho_INFO / _ITEM (LoaiNX 0 receipt, 1 issue, 2 transfer). Receipt and issue lines
-- carry the header warehouse in MaKho; transfer lines move from INFO.KhoXuat to INFO.KhoNhap.
-- Loaders and lists leave cancelled vouchers (Huy = 1) out. Names follow @lang: 'v' (or empty) Vietnamese,
-- otherwise English (Vietnamese when the English name is empty). Dates come as text
-- 'yyyy-MM-dd' or 'yyyy-MM-dd HH:mm:ss'; NULL or '' means no bound. An empty filter means all.

SET NAMES utf8mb4;

DELIMITER $$

-- ---------------------------------------------------------------------------------------------
-- Header and line loaders: the table's columns plus the names the screens show.
-- ---------------------------------------------------------------------------------------------

DROP PROCEDURE IF EXISTS S01S_GetDataInfo_PhieuNhapKho $$
CREATE PROCEDURE S01S_GetDataInfo_PhieuNhapKho(p_ID1 VARCHAR(500), p_lang VARCHAR(500))
BEGIN
    DECLARE vn TINYINT(1) DEFAULT IFNULL(p_lang, '') IN ('', 'v', 'vi');
    SELECT h.*,
           IF(vn, kh.TenKH_V, IFNULL(NULLIF(kh.TenKH_E, ''), kh.TenKH_V)) AS TenKH,
           IF(vn, nv.TenKH_V, IFNULL(NULLIF(nv.TenKH_E, ''), nv.TenKH_V)) AS TenNV,
           IF(vn, k.TenKho_V, IFNULL(NULLIF(k.TenKho_E, ''), k.TenKho_V)) AS TenKhoNhap
    FROM S01T_PhieuNXCKho_INFO h
    LEFT JOIN S00T_KhachHang kh ON kh.MaKH = h.MaKH
    LEFT JOIN S00T_KhachHang nv ON nv.MaKH = h.MaNV
    LEFT JOIN S00T_DMKho k ON k.MaKho = h.KhoNhap
    WHERE h.ID1 = p_ID1 AND h.LoaiNX = 0 AND IFNULL(h.Huy, 0) = 0;
END $$

DROP PROCEDURE IF EXISTS S01S_GetDataInfo_PhieuXuatKho $$
CREATE PROCEDURE S01S_GetDataInfo_PhieuXuatKho(p_ID1 VARCHAR(500), p_lang VARCHAR(500))
BEGIN
    DECLARE vn TINYINT(1) DEFAULT IFNULL(p_lang, '') IN ('', 'v', 'vi');
    SELECT h.*,
           IF(vn, kh.TenKH_V, IFNULL(NULLIF(kh.TenKH_E, ''), kh.TenKH_V)) AS TenKH,
           IF(vn, nv.TenKH_V, IFNULL(NULLIF(nv.TenKH_E, ''), nv.TenKH_V)) AS TenNV,
           IF(vn, k.TenKho_V, IFNULL(NULLIF(k.TenKho_E, ''), k.TenKho_V)) AS TenKhoXuat
    FROM S01T_PhieuNXCKho_INFO h
    LEFT JOIN S00T_KhachHang kh ON kh.MaKH = h.MaKH
    LEFT JOIN S00T_KhachHang nv ON nv.MaKH = h.MaNV
    LEFT JOIN S00T_DMKho k ON k.MaKho = h.KhoXuat
    WHERE h.ID1 = p_ID1 AND h.LoaiNX = 1 AND IFNULL(h.Huy, 0) = 0;
END $$

DROP PROCEDURE IF EXISTS S01S_GetDataInfo_PhieuChuyenKho $$
CREATE PROCEDURE S01S_GetDataInfo_PhieuChuyenKho(p_ID1 VARCHAR(500), p_lang VARCHAR(500))
BEGIN
    DECLARE vn TINYINT(1) DEFAULT IFNULL(p_lang, '') IN ('', 'v', 'vi');
    SELECT h.*,
           IF(vn, kh.TenKH_V, IFNULL(NULLIF(kh.TenKH_E, ''), kh.TenKH_V)) AS TenKH,
           IF(vn, nv.TenKH_V, IFNULL(NULLIF(nv.TenKH_E, ''), nv.TenKH_V)) AS TenNV,
           IF(vn, kn.TenKho_V, IFNULL(NULLIF(kn.TenKho_E, ''), kn.TenKho_V)) AS TenKhoNhap,
           IF(vn, kx.TenKho_V, IFNULL(NULLIF(kx.TenKho_E, ''), kx.TenKho_V)) AS TenKhoXuat
    FROM S01T_PhieuNXCKho_INFO h
    LEFT JOIN S00T_KhachHang kh ON kh.MaKH = h.MaKH
    LEFT JOIN S00T_KhachHang nv ON nv.MaKH = h.MaNV
    LEFT JOIN S00T_DMKho kn ON kn.MaKho = h.KhoNhap
    LEFT JOIN S00T_DMKho kx ON kx.MaKho = h.KhoXuat
    WHERE h.ID1 = p_ID1 AND h.LoaiNX = 2 AND IFNULL(h.Huy, 0) = 0;
END $$

-- Lines of receipt @ID1; an unknown ID1 ('Nothing1234') gives the empty line schema.
DROP PROCEDURE IF EXISTS S01S_GetDataItem_PhieuNhapKho $$
CREATE PROCEDURE S01S_GetDataItem_PhieuNhapKho(p_ID1 VARCHAR(500), p_lang VARCHAR(500))
BEGIN
    DECLARE vn TINYINT(1) DEFAULT IFNULL(p_lang, '') IN ('', 'v', 'vi');
    SELECT i.ID, i.ID1, i.LoaiNX, i.MaHang, i.MaBienThe,
           IF(vn, g.TenHang_V, IFNULL(NULLIF(g.TenHang_E, ''), g.TenHang_V)) AS TenHang,
           g.DVT, i.MaKho,
           IF(vn, k.TenKho_V, IFNULL(NULLIF(k.TenKho_E, ''), k.TenKho_V)) AS TenKho,
           i.SoLuong, i.GiaVon, i.ThanhTien, i.GhiChu, i.STTien, i.Huy, i.Field5
    FROM S01T_PhieuNXCKho_ITEM i
    LEFT JOIN S00T_HangHoa g ON g.MaHang = i.MaHang
    LEFT JOIN S00T_DMKho k ON k.MaKho = i.MaKho
    WHERE i.ID1 = p_ID1 AND i.LoaiNX = 0 AND IFNULL(i.Huy, 0) = 0
    ORDER BY i.ID;
END $$

DROP PROCEDURE IF EXISTS S01S_GetDataItem_PhieuXuatKho $$
CREATE PROCEDURE S01S_GetDataItem_PhieuXuatKho(p_ID1 VARCHAR(500), p_lang VARCHAR(500))
BEGIN
    DECLARE vn TINYINT(1) DEFAULT IFNULL(p_lang, '') IN ('', 'v', 'vi');
    SELECT i.ID, i.ID1, i.LoaiNX, i.MaHang, i.MaBienThe,
           IF(vn, g.TenHang_V, IFNULL(NULLIF(g.TenHang_E, ''), g.TenHang_V)) AS TenHang,
           g.DVT, i.MaKho,
           IF(vn, k.TenKho_V, IFNULL(NULLIF(k.TenKho_E, ''), k.TenKho_V)) AS TenKho,
           i.SoLuong, i.GiaVon, i.ThanhTien, i.GhiChu, i.STTien, i.Huy, i.Field5
    FROM S01T_PhieuNXCKho_ITEM i
    LEFT JOIN S00T_HangHoa g ON g.MaHang = i.MaHang
    LEFT JOIN S00T_DMKho k ON k.MaKho = i.MaKho
    WHERE i.ID1 = p_ID1 AND i.LoaiNX = 1 AND IFNULL(i.Huy, 0) = 0
    ORDER BY i.ID;
END $$

DROP PROCEDURE IF EXISTS S01S_GetDataItem_PhieuChuyenKho $$
CREATE PROCEDURE S01S_GetDataItem_PhieuChuyenKho(p_ID1 VARCHAR(500), p_lang VARCHAR(500))
BEGIN
    DECLARE vn TINYINT(1) DEFAULT IFNULL(p_lang, '') IN ('', 'v', 'vi');
    SELECT i.ID, i.ID1, i.LoaiNX, i.MaHang, i.MaBienThe,
           IF(vn, g.TenHang_V, IFNULL(NULLIF(g.TenHang_E, ''), g.TenHang_V)) AS TenHang,
           g.DVT, i.MaKho,
           i.SoLuong, i.GiaVon, i.ThanhTien, i.GhiChu, i.STTien, i.Huy, i.Field5
    FROM S01T_PhieuNXCKho_ITEM i
    LEFT JOIN S00T_HangHoa g ON g.MaHang = i.MaHang
    WHERE i.ID1 = p_ID1 AND i.LoaiNX = 2 AND IFNULL(i.Huy, 0) = 0
    ORDER BY i.ID;
END $$

-- Receipt lines for the Excel template (saved data only).
DROP PROCEDURE IF EXISTS S01S_GetDataPhieuNhapKho_Export $$
CREATE PROCEDURE S01S_GetDataPhieuNhapKho_Export(p_MaPhieu VARCHAR(500), p_lang VARCHAR(500))
BEGIN
    DECLARE vn TINYINT(1) DEFAULT IFNULL(p_lang, '') IN ('', 'v', 'vi');
    SELECT ROW_NUMBER() OVER (ORDER BY i.ID) AS STT,
           i.MaHang,
           IF(vn, g.TenHang_V, IFNULL(NULLIF(g.TenHang_E, ''), g.TenHang_V)) AS TenHang,
           g.DVT, i.MaKho,
           IF(vn, k.TenKho_V, IFNULL(NULLIF(k.TenKho_E, ''), k.TenKho_V)) AS TenKho,
           i.SoLuong, i.GiaVon, i.ThanhTien, i.GhiChu
    FROM S01T_PhieuNXCKho_ITEM i
    JOIN S01T_PhieuNXCKho_INFO h ON h.ID1 = i.ID1
    LEFT JOIN S00T_HangHoa g ON g.MaHang = i.MaHang
    LEFT JOIN S00T_DMKho k ON k.MaKho = i.MaKho
    WHERE i.ID1 = p_MaPhieu AND h.LoaiNX = 0 AND IFNULL(h.Huy, 0) = 0 AND IFNULL(i.Huy, 0) = 0
    ORDER BY i.ID;
END $$

-- ---------------------------------------------------------------------------------------------
-- Voucher lists: one row per voucher; the item and group filters keep vouchers that hold such a
-- line. @Type 0 (grid) and 1 (export) give the same rows.
-- ---------------------------------------------------------------------------------------------

DROP PROCEDURE IF EXISTS S01S_GetList_PhieuNhapKho $$
CREATE PROCEDURE S01S_GetList_PhieuNhapKho(p_TuNgay VARCHAR(500), p_DenNgay VARCHAR(500),
    p_MaNV VARCHAR(500), p_MaPhieu VARCHAR(500), p_MaKho VARCHAR(500), p_NhomHang VARCHAR(500),
    p_MaHang VARCHAR(500), p_lang VARCHAR(500), p_Type VARCHAR(500))
BEGIN
    DECLARE vn TINYINT(1) DEFAULT IFNULL(p_lang, '') IN ('', 'v', 'vi');
    DECLARE d1 DATE DEFAULT CAST(NULLIF(TRIM(p_TuNgay), '') AS DATE);
    DECLARE d2 DATE DEFAULT CAST(NULLIF(TRIM(p_DenNgay), '') AS DATE);
    SELECT h.ID1, h.ID2, h.LoaiCT, h.NgayLap, h.NgayHT, h.MaKH,
           IF(vn, kh.TenKH_V, IFNULL(NULLIF(kh.TenKH_E, ''), kh.TenKH_V)) AS TenKH,
           h.MaNV,
           IF(vn, nv.TenKH_V, IFNULL(NULLIF(nv.TenKH_E, ''), nv.TenKH_V)) AS TenNV,
           h.KhoNhap AS MaKho,
           IF(vn, k.TenKho_V, IFNULL(NULLIF(k.TenKho_E, ''), k.TenKho_V)) AS TenKho,
           h.TongSL, h.TongTien, h.GhiChu, h.KhoaSo
    FROM S01T_PhieuNXCKho_INFO h
    LEFT JOIN S00T_KhachHang kh ON kh.MaKH = h.MaKH
    LEFT JOIN S00T_KhachHang nv ON nv.MaKH = h.MaNV
    LEFT JOIN S00T_DMKho k ON k.MaKho = h.KhoNhap
    WHERE h.LoaiNX = 0 AND IFNULL(h.Huy, 0) = 0
      AND (d1 IS NULL OR h.NgayHT >= d1)
      AND (d2 IS NULL OR h.NgayHT < d2 + INTERVAL 1 DAY)
      AND (IFNULL(p_MaNV, '') = '' OR h.MaNV = p_MaNV)
      AND (IFNULL(p_MaPhieu, '') = '' OR h.ID1 = p_MaPhieu OR h.ID2 LIKE CONCAT('%', p_MaPhieu, '%'))
      AND (IFNULL(p_MaKho, '') = '' OR h.KhoNhap = p_MaKho)
      AND (IFNULL(p_NhomHang, '') = '' AND IFNULL(p_MaHang, '') = ''
           OR EXISTS (SELECT 1 FROM S01T_PhieuNXCKho_ITEM i
                      LEFT JOIN S00T_HangHoa g ON g.MaHang = i.MaHang
                      WHERE i.ID1 = h.ID1 AND IFNULL(i.Huy, 0) = 0
                        AND (IFNULL(p_NhomHang, '') = '' OR g.NhomHang = p_NhomHang)
                        AND (IFNULL(p_MaHang, '') = '' OR i.MaHang = p_MaHang)))
    ORDER BY h.NgayHT, h.ID2;
END $$

DROP PROCEDURE IF EXISTS S01S_GetList_PhieuXuatKho $$
CREATE PROCEDURE S01S_GetList_PhieuXuatKho(p_TuNgay VARCHAR(500), p_DenNgay VARCHAR(500),
    p_MaNV VARCHAR(500), p_MaPhieu VARCHAR(500), p_MaKho VARCHAR(500), p_NhomHang VARCHAR(500),
    p_MaHang VARCHAR(500), p_lang VARCHAR(500), p_Type VARCHAR(500))
BEGIN
    DECLARE vn TINYINT(1) DEFAULT IFNULL(p_lang, '') IN ('', 'v', 'vi');
    DECLARE d1 DATE DEFAULT CAST(NULLIF(TRIM(p_TuNgay), '') AS DATE);
    DECLARE d2 DATE DEFAULT CAST(NULLIF(TRIM(p_DenNgay), '') AS DATE);
    SELECT h.ID1, h.ID2, h.LoaiCT, h.NgayLap, h.NgayHT, h.MaKH,
           IF(vn, kh.TenKH_V, IFNULL(NULLIF(kh.TenKH_E, ''), kh.TenKH_V)) AS TenKH,
           h.MaNV,
           IF(vn, nv.TenKH_V, IFNULL(NULLIF(nv.TenKH_E, ''), nv.TenKH_V)) AS TenNV,
           h.KhoXuat AS MaKho,
           IF(vn, k.TenKho_V, IFNULL(NULLIF(k.TenKho_E, ''), k.TenKho_V)) AS TenKho,
           h.TongSL, h.TongTien, h.GhiChu, h.KhoaSo
    FROM S01T_PhieuNXCKho_INFO h
    LEFT JOIN S00T_KhachHang kh ON kh.MaKH = h.MaKH
    LEFT JOIN S00T_KhachHang nv ON nv.MaKH = h.MaNV
    LEFT JOIN S00T_DMKho k ON k.MaKho = h.KhoXuat
    WHERE h.LoaiNX = 1 AND IFNULL(h.Huy, 0) = 0
      AND (d1 IS NULL OR h.NgayHT >= d1)
      AND (d2 IS NULL OR h.NgayHT < d2 + INTERVAL 1 DAY)
      AND (IFNULL(p_MaNV, '') = '' OR h.MaNV = p_MaNV)
      AND (IFNULL(p_MaPhieu, '') = '' OR h.ID1 = p_MaPhieu OR h.ID2 LIKE CONCAT('%', p_MaPhieu, '%'))
      AND (IFNULL(p_MaKho, '') = '' OR h.KhoXuat = p_MaKho)
      AND (IFNULL(p_NhomHang, '') = '' AND IFNULL(p_MaHang, '') = ''
           OR EXISTS (SELECT 1 FROM S01T_PhieuNXCKho_ITEM i
                      LEFT JOIN S00T_HangHoa g ON g.MaHang = i.MaHang
                      WHERE i.ID1 = h.ID1 AND IFNULL(i.Huy, 0) = 0
                        AND (IFNULL(p_NhomHang, '') = '' OR g.NhomHang = p_NhomHang)
                        AND (IFNULL(p_MaHang, '') = '' OR i.MaHang = p_MaHang)))
    ORDER BY h.NgayHT, h.ID2;
END $$

DROP PROCEDURE IF EXISTS S01S_GetList_PhieuChuyenKho $$
CREATE PROCEDURE S01S_GetList_PhieuChuyenKho(p_TuNgay VARCHAR(500), p_DenNgay VARCHAR(500),
    p_MaNV VARCHAR(500), p_MaPhieu VARCHAR(500), p_KhoNhap VARCHAR(500), p_KhoXuat VARCHAR(500),
    p_NhomHang VARCHAR(500), p_MaHang VARCHAR(500), p_lang VARCHAR(500), p_Type VARCHAR(500))
BEGIN
    DECLARE vn TINYINT(1) DEFAULT IFNULL(p_lang, '') IN ('', 'v', 'vi');
    DECLARE d1 DATE DEFAULT CAST(NULLIF(TRIM(p_TuNgay), '') AS DATE);
    DECLARE d2 DATE DEFAULT CAST(NULLIF(TRIM(p_DenNgay), '') AS DATE);
    SELECT h.ID1, h.ID2, h.LoaiCT, h.NgayLap, h.NgayHT, h.MaKH,
           IF(vn, kh.TenKH_V, IFNULL(NULLIF(kh.TenKH_E, ''), kh.TenKH_V)) AS TenKH,
           h.MaNV,
           IF(vn, nv.TenKH_V, IFNULL(NULLIF(nv.TenKH_E, ''), nv.TenKH_V)) AS TenNV,
           h.KhoXuat,
           IF(vn, kx.TenKho_V, IFNULL(NULLIF(kx.TenKho_E, ''), kx.TenKho_V)) AS TenKhoXuat,
           h.KhoNhap,
           IF(vn, kn.TenKho_V, IFNULL(NULLIF(kn.TenKho_E, ''), kn.TenKho_V)) AS TenKhoNhap,
           h.TongSL, h.TongTien, h.GhiChu, h.KhoaSo
    FROM S01T_PhieuNXCKho_INFO h
    LEFT JOIN S00T_KhachHang kh ON kh.MaKH = h.MaKH
    LEFT JOIN S00T_KhachHang nv ON nv.MaKH = h.MaNV
    LEFT JOIN S00T_DMKho kn ON kn.MaKho = h.KhoNhap
    LEFT JOIN S00T_DMKho kx ON kx.MaKho = h.KhoXuat
    WHERE h.LoaiNX = 2 AND IFNULL(h.Huy, 0) = 0
      AND (d1 IS NULL OR h.NgayHT >= d1)
      AND (d2 IS NULL OR h.NgayHT < d2 + INTERVAL 1 DAY)
      AND (IFNULL(p_MaNV, '') = '' OR h.MaNV = p_MaNV)
      AND (IFNULL(p_MaPhieu, '') = '' OR h.ID1 = p_MaPhieu OR h.ID2 LIKE CONCAT('%', p_MaPhieu, '%'))
      AND (IFNULL(p_KhoNhap, '') = '' OR h.KhoNhap = p_KhoNhap)
      AND (IFNULL(p_KhoXuat, '') = '' OR h.KhoXuat = p_KhoXuat)
      AND (IFNULL(p_NhomHang, '') = '' AND IFNULL(p_MaHang, '') = ''
           OR EXISTS (SELECT 1 FROM S01T_PhieuNXCKho_ITEM i
                      LEFT JOIN S00T_HangHoa g ON g.MaHang = i.MaHang
                      WHERE i.ID1 = h.ID1 AND IFNULL(i.Huy, 0) = 0
                        AND (IFNULL(p_NhomHang, '') = '' OR g.NhomHang = p_NhomHang)
                        AND (IFNULL(p_MaHang, '') = '' OR i.MaHang = p_MaHang)))
    ORDER BY h.NgayHT, h.ID2;
END $$

-- ---------------------------------------------------------------------------------------------
-- Print headers (table "Info"); the lines come from the screen. @Type is not used.
-- ---------------------------------------------------------------------------------------------

DROP PROCEDURE IF EXISTS S01S_GetReport_PhieuXuatKho $$
CREATE PROCEDURE S01S_GetReport_PhieuXuatKho(p_ID1 VARCHAR(500), p_lang VARCHAR(500), p_Type INT)
BEGIN
    DECLARE vn TINYINT(1) DEFAULT IFNULL(p_lang, '') IN ('', 'v', 'vi');
    SELECT h.*,
           IF(vn, kh.TenKH_V, IFNULL(NULLIF(kh.TenKH_E, ''), kh.TenKH_V)) AS TenKH,
           kh.DiaChi, kh.DienThoai,
           IF(vn, nv.TenKH_V, IFNULL(NULLIF(nv.TenKH_E, ''), nv.TenKH_V)) AS TenNV,
           IF(vn, k.TenKho_V, IFNULL(NULLIF(k.TenKho_E, ''), k.TenKho_V)) AS TenKho,
           IF(vn, k.TenKho_V, IFNULL(NULLIF(k.TenKho_E, ''), k.TenKho_V)) AS TenKhoXuat
    FROM S01T_PhieuNXCKho_INFO h
    LEFT JOIN S00T_KhachHang kh ON kh.MaKH = h.MaKH
    LEFT JOIN S00T_KhachHang nv ON nv.MaKH = h.MaNV
    LEFT JOIN S00T_DMKho k ON k.MaKho = h.KhoXuat
    WHERE h.ID1 = p_ID1 AND h.LoaiNX = 1;
END $$

DROP PROCEDURE IF EXISTS S01S_GetReport_PhieuChuyenKho $$
CREATE PROCEDURE S01S_GetReport_PhieuChuyenKho(p_ID1 VARCHAR(500), p_lang VARCHAR(500), p_Type INT)
BEGIN
    DECLARE vn TINYINT(1) DEFAULT IFNULL(p_lang, '') IN ('', 'v', 'vi');
    SELECT h.*,
           IF(vn, kh.TenKH_V, IFNULL(NULLIF(kh.TenKH_E, ''), kh.TenKH_V)) AS TenKH,
           kh.DiaChi, kh.DienThoai,
           IF(vn, nv.TenKH_V, IFNULL(NULLIF(nv.TenKH_E, ''), nv.TenKH_V)) AS TenNV,
           IF(vn, kn.TenKho_V, IFNULL(NULLIF(kn.TenKho_E, ''), kn.TenKho_V)) AS TenKhoNhap,
           IF(vn, kx.TenKho_V, IFNULL(NULLIF(kx.TenKho_E, ''), kx.TenKho_V)) AS TenKhoXuat
    FROM S01T_PhieuNXCKho_INFO h
    LEFT JOIN S00T_KhachHang kh ON kh.MaKH = h.MaKH
    LEFT JOIN S00T_KhachHang nv ON nv.MaKH = h.MaNV
    LEFT JOIN S00T_DMKho kn ON kn.MaKho = h.KhoNhap
    LEFT JOIN S00T_DMKho kx ON kx.MaKho = h.KhoXuat
    WHERE h.ID1 = p_ID1 AND h.LoaiNX = 2;
END $$

-- ---------------------------------------------------------------------------------------------
-- Stock-count sheet: book quantity (TonLT) per item in warehouse @MaKho (all warehouses when
-- empty) at the end of day @DenNgay, from opening stock, stock vouchers (receipts, issues,
-- transfers in and out), purchase invoices, returns to suppliers and sales of goods (dishes
-- leave stock through their recipe issue vouchers), as S10F_TinhSLTonKho_DK counts them.
-- Lists the stock-tracked items (goods, raw materials, TinhTonKho) in use plus any item with a
-- book quantity. TonTT starts at 0 (the count is entered or imported), ChenhLech = TonTT - TonLT,
-- DaKiemKe = 0.
-- ---------------------------------------------------------------------------------------------

DROP PROCEDURE IF EXISTS S01S_PhieuKiemKe $$
CREATE PROCEDURE S01S_PhieuKiemKe(p_DenNgay VARCHAR(500), p_MaKho VARCHAR(500),
    p_MaHang VARCHAR(500), p_lang VARCHAR(500))
BEGIN
    DECLARE vn TINYINT(1) DEFAULT IFNULL(p_lang, '') IN ('', 'v', 'vi');
    DECLARE d DATE DEFAULT IFNULL(CAST(NULLIF(TRIM(p_DenNgay), '') AS DATE), CURDATE());
    DECLARE dEnd DATETIME DEFAULT d + INTERVAL 1 DAY;
    DECLARE kho VARCHAR(500) DEFAULT IFNULL(p_MaKho, '');
    DECLARE hang VARCHAR(500) DEFAULT IFNULL(p_MaHang, '');

    DROP TEMPORARY TABLE IF EXISTS tmp_S01S_PhieuKiemKe;
    CREATE TEMPORARY TABLE tmp_S01S_PhieuKiemKe (
        MaHang      varchar(50)   NOT NULL,
        MaBienThe   varchar(50)   NULL,
        TenHang     varchar(255)  NULL,
        DVT         varchar(50)   NULL,
        TonLT       decimal(18,4) NOT NULL DEFAULT 0,
        TonTT       decimal(18,4) NOT NULL DEFAULT 0,
        ChenhLech   decimal(18,4) NOT NULL DEFAULT 0,
        DaKiemKe    tinyint(1)    NOT NULL DEFAULT 0,
        PRIMARY KEY (MaHang)
    );

    INSERT INTO tmp_S01S_PhieuKiemKe (MaHang, TonLT)
    SELECT m.MaHang, SUM(m.SL)
    FROM (
        SELECT MaHang, MaKho, SoLuong AS SL
        FROM S00T_DKTonKho
        WHERE NgayNhap < dEnd
        UNION ALL
        SELECT i.MaHang, i.MaKho, IF(h.LoaiNX = 0, i.SoLuong, -i.SoLuong)
        FROM S01T_PhieuNXCKho_ITEM i
        JOIN S01T_PhieuNXCKho_INFO h ON h.ID1 = i.ID1
        WHERE h.LoaiNX IN (0, 1) AND IFNULL(h.Huy, 0) = 0 AND IFNULL(i.Huy, 0) = 0
          AND h.NgayHT < dEnd
        UNION ALL
        SELECT i.MaHang, h.KhoNhap, i.SoLuong
        FROM S01T_PhieuNXCKho_ITEM i
        JOIN S01T_PhieuNXCKho_INFO h ON h.ID1 = i.ID1
        WHERE h.LoaiNX = 2 AND IFNULL(h.Huy, 0) = 0 AND IFNULL(i.Huy, 0) = 0
          AND h.NgayHT < dEnd
        UNION ALL
        SELECT i.MaHang, h.KhoXuat, -i.SoLuong
        FROM S01T_PhieuNXCKho_ITEM i
        JOIN S01T_PhieuNXCKho_INFO h ON h.ID1 = i.ID1
        WHERE h.LoaiNX = 2 AND IFNULL(h.Huy, 0) = 0 AND IFNULL(i.Huy, 0) = 0
          AND h.NgayHT < dEnd
        UNION ALL
        SELECT i.MaHang, IFNULL(i.MaKho, h.MaKho), i.SoLuong
        FROM S03T_HoaDonMua_ITEM i
        JOIN S03T_HoaDonMua_INFO h ON h.ID1 = i.ID1
        WHERE IFNULL(h.Huy, 0) = 0 AND IFNULL(i.Huy, 0) = 0 AND h.NgayHT < dEnd
        UNION ALL
        SELECT i.MaHang, IFNULL(i.MaKho, h.MaKho), -i.SoLuong
        FROM S03T_PhieuTraHangNCC_ITEM i
        JOIN S03T_PhieuTraHangNCC_INFO h ON h.ID1 = i.ID1
        WHERE IFNULL(h.Huy, 0) = 0 AND IFNULL(i.Huy, 0) = 0 AND h.NgayHT < dEnd
        UNION ALL
        SELECT i.MaHang, i.MaKho, -i.SoLuong
        FROM S04T_HOADONBAN_ITEM i
        JOIN S04T_HOADONBAN_INFO h ON h.ID1 = i.ID1
        JOIN S00T_HangHoa g ON g.MaHang = i.MaHang
        WHERE IFNULL(g.LoaiHH, 0) <> 0 AND IFNULL(h.Huy, 0) = 0 AND IFNULL(i.Huy, 0) = 0
          AND h.NgayHT < dEnd
    ) m
    WHERE m.MaHang IS NOT NULL
      AND (kho = '' OR m.MaKho = kho)
      AND (hang = '' OR m.MaHang = hang)
    GROUP BY m.MaHang;

    INSERT IGNORE INTO tmp_S01S_PhieuKiemKe (MaHang, TonLT)
    SELECT g.MaHang, 0
    FROM S00T_HangHoa g
    WHERE IFNULL(g.SuDung, 1) = 1
      AND (IFNULL(g.LoaiHH, 0) IN (1, 2) OR IFNULL(g.TinhTonKho, 0) = 1)
      AND (hang = '' OR g.MaHang = hang);

    SELECT t.MaHang, t.MaBienThe,
           IF(vn, g.TenHang_V, IFNULL(NULLIF(g.TenHang_E, ''), g.TenHang_V)) AS TenHang,
           g.DVT, t.TonLT, t.TonTT, t.TonTT - t.TonLT AS ChenhLech, t.DaKiemKe
    FROM tmp_S01S_PhieuKiemKe t
    LEFT JOIN S00T_HangHoa g ON g.MaHang = t.MaHang
    WHERE g.MaHang IS NOT NULL OR t.TonLT <> 0
    ORDER BY g.NhomHang, g.STTu, t.MaHang;

    DROP TEMPORARY TABLE IF EXISTS tmp_S01S_PhieuKiemKe;
END $$

DELIMITER ;
