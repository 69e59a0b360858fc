-- EvnoNor database: procedures of sales and bookings (S04S_), MariaDB dialect.
-- Parameters are the code's T-SQL names with "@" replaced by "p_", declared in the order of the
-- call sites. The data layer passes NULL for a parameter the caller leaves out. Names follow @lang:
-- 'v' / 'vi' (or none) Vietnamese (_V), anything else English (_E, falling back to _V when empty).
-- Dates come as text ('yyyy-MM-dd HH:mm:ss'); date ranges cover whole days.
-- Open bills live in the _tmp tables; paid bills in S04T_HOADONBAN_INFO / _ITEM (cancelled: Huy = 1).

SET NAMES utf8mb4;

DELIMITER $$

-- ---------------------------------------------------------------------------------------------
-- Open bill by ID1 (the cashier screens and the split screen). ID1 'Nothing' gives the empty
-- tables with their columns.
-- ---------------------------------------------------------------------------------------------

DROP PROCEDURE IF EXISTS S04S_GetData_HoaDonBan_Info_Tmp $$
CREATE PROCEDURE S04S_GetData_HoaDonBan_Info_Tmp(IN p_ID1 VARCHAR(500), IN p_lang VARCHAR(500))
BEGIN
    SELECT * FROM S04T_HOADONBAN_INFO_tmp
    WHERE ID1 = p_ID1
    ORDER BY IDTuTang;
END $$

-- Lines of the open bill with the item's unit and the "Del" link column of the grid. The screens copy
-- rows between this table and the one of CF01S_GetData_HoaDonBan_Item_Temp by position
-- (ItemArray), so both return the table's columns, then DVT, then Del.
DROP PROCEDURE IF EXISTS S04S_GetData_HoaDonBan_Item_Tmp $$
CREATE PROCEDURE S04S_GetData_HoaDonBan_Item_Tmp(IN p_ID1 VARCHAR(500), IN p_lang VARCHAR(500))
BEGIN
    SELECT i.*, g.DVT, 'X' AS Del
    FROM S04T_HOADONBAN_ITEM_tmp i
    LEFT JOIN S00T_HangHoa g ON g.MaHang = i.MaHang
    WHERE i.ID1 = p_ID1
    ORDER BY i.ID;
END $$

-- Same, after merging the bill's lines that differ only in quantity and amounts (same item, price,
-- discount, free flag, status, note, warehouse; not the hourly-charge lines) into the first of them:
-- a split or merge of tables can leave the same dish on several lines. The merge is written to
-- the table, so the lines the screen saves back stay one per row.
DROP PROCEDURE IF EXISTS S04S_GetData_HoaDonBan_Item_Tmp_GomNhom $$
CREATE PROCEDURE S04S_GetData_HoaDonBan_Item_Tmp_GomNhom(IN p_ID1 VARCHAR(500), IN p_lang VARCHAR(500))
BEGIN
    DROP TEMPORARY TABLE IF EXISTS tmp_S04S_GomNhom;
    CREATE TEMPORARY TABLE tmp_S04S_GomNhom (
        ID          bigint        NOT NULL,
        KeepID      bigint        NOT NULL,
        PRIMARY KEY (ID)
    );
    INSERT INTO tmp_S04S_GomNhom (ID, KeepID)
    SELECT g.ID, g.KeepID
    FROM (SELECT ID,
                 MIN(ID) OVER w AS KeepID,
                 COUNT(*) OVER w AS SoDong
          FROM S04T_HOADONBAN_ITEM_tmp
          WHERE ID1 = p_ID1 AND IFNULL(MaHang, '') NOT IN ('', 'TienGio', 'TienGio2')
          WINDOW w AS (PARTITION BY MaHang, IFNULL(GiaBan, 0), IFNULL(KhuyenMai, 0), IFNULL(CK, 0),
                                    IFNULL(CK2, 0), IFNULL(STCK, 0), IFNULL(STTien, 0), IFNULL(TrangThai, 0),
                                    IFNULL(GhiChu, ''), IFNULL(MaKho, ''), IFNULL(Huy, 0))) g
    WHERE g.SoDong > 1;

    IF EXISTS (SELECT 1 FROM tmp_S04S_GomNhom) THEN
        DROP TEMPORARY TABLE IF EXISTS tmp_S04S_GomNhom_Tong;
        CREATE TEMPORARY TABLE tmp_S04S_GomNhom_Tong (
            KeepID      bigint        NOT NULL,
            SoLuong     decimal(18,4) NULL,
            TienHang    decimal(18,4) NULL,
            TienCK      decimal(18,4) NULL,
            TienCK2     decimal(18,4) NULL,
            ThanhTien   decimal(18,4) NULL,
            PRIMARY KEY (KeepID)
        );
        INSERT INTO tmp_S04S_GomNhom_Tong (KeepID, SoLuong, TienHang, TienCK, TienCK2, ThanhTien)
        SELECT t.KeepID, SUM(IFNULL(i.SoLuong, 0)), SUM(IFNULL(i.TienHang, 0)), SUM(IFNULL(i.TienCK, 0)),
               SUM(IFNULL(i.TienCK2, 0)), SUM(IFNULL(i.ThanhTien, 0))
        FROM tmp_S04S_GomNhom t
        JOIN S04T_HOADONBAN_ITEM_tmp i ON i.ID = t.ID
        GROUP BY t.KeepID;
        UPDATE S04T_HOADONBAN_ITEM_tmp i
        JOIN tmp_S04S_GomNhom_Tong s ON s.KeepID = i.ID
        SET i.SoLuong = s.SoLuong, i.TienHang = s.TienHang, i.TienCK = s.TienCK, i.TienCK2 = s.TienCK2,
            i.ThanhTien = s.ThanhTien;
        DELETE i FROM S04T_HOADONBAN_ITEM_tmp i
        JOIN tmp_S04S_GomNhom t ON t.ID = i.ID
        WHERE t.ID <> t.KeepID;
        DROP TEMPORARY TABLE IF EXISTS tmp_S04S_GomNhom_Tong;
    END IF;
    DROP TEMPORARY TABLE IF EXISTS tmp_S04S_GomNhom;

    CALL S04S_GetData_HoaDonBan_Item_Tmp(p_ID1, p_lang);
END $$

DROP PROCEDURE IF EXISTS S04S_GetData_KHTraHang_Info_Tmp $$
CREATE PROCEDURE S04S_GetData_KHTraHang_Info_Tmp(IN p_ID1 VARCHAR(500), IN p_lang VARCHAR(500))
BEGIN
    SELECT * FROM S04T_PhieuTraHangKH_INFO_tmp
    WHERE ID1 = p_ID1;
END $$

-- Same layout as CF01S_GetData_KHTraHang_Item_Temp (rows are copied between them by position).
DROP PROCEDURE IF EXISTS S04S_GetData_KHTraHang_Item_Tmp $$
CREATE PROCEDURE S04S_GetData_KHTraHang_Item_Tmp(IN p_ID1 VARCHAR(500), IN p_lang VARCHAR(500))
BEGIN
    SELECT i.*, g.DVT
    FROM S04T_PhieuTraHangKH_ITEM_tmp i
    LEFT JOIN S00T_HangHoa g ON g.MaHang = i.MaHang
    WHERE i.ID1 = p_ID1
    ORDER BY i.ID;
END $$

-- Hourly-charge lines (TienGio / TienGio2) of bill p_ID1 for the payment slip: DishID, DishName,
-- Qty (hours), Price, Discount (%), DiscAmount, Amount, Note "HH:mm->HH:mm,hours". The bill is read
-- from the open tables while it is open (the cashier prints with p_Reprint 1 before paying), else
-- from the paid tables.
DROP PROCEDURE IF EXISTS S04S_GetData_TienGio_Print $$
CREATE PROCEDURE S04S_GetData_TienGio_Print(IN p_ID1 VARCHAR(500), IN p_lang VARCHAR(500), IN p_Reprint INT)
BEGIN
    DECLARE vi TINYINT(1) DEFAULT IFNULL(p_lang, '') IN ('', 'v', 'vi');
    DECLARE vMo TINYINT(1) DEFAULT EXISTS (SELECT 1 FROM S04T_HOADONBAN_INFO_tmp WHERE ID1 = p_ID1)
                                   OR EXISTS (SELECT 1 FROM S04T_HOADONBAN_ITEM_tmp WHERE ID1 = p_ID1);
    SELECT x.MaHang AS DishID,
           IFNULL(NULLIF(x.TenHang, ''), IF(vi, g.TenHang_V, IFNULL(NULLIF(g.TenHang_E, ''), g.TenHang_V))) AS DishName,
           CAST(IFNULL(x.SoLuong, 0) AS DOUBLE) AS Qty, CAST(IFNULL(x.GiaBan, 0) AS DOUBLE) AS Price,
           CAST(IFNULL(x.CK, 0) AS DOUBLE) AS Discount, CAST(IFNULL(x.TienCK, 0) AS DOUBLE) AS DiscAmount,
           CAST(IFNULL(x.ThanhTien, 0) AS DOUBLE) AS Amount,
           CONCAT(LPAD(IFNULL(x.GioVao, 0), 2, '0'), ':', LPAD(IFNULL(x.PhutVao, 0), 2, '0'), '->',
                  LPAD(IFNULL(x.GioRa, 0), 2, '0'), ':', LPAD(IFNULL(x.PhutRa, 0), 2, '0'), ',',
                  CAST(ROUND(IFNULL(x.SoLuong, 0), 2) AS DOUBLE)) AS Note,
           x.NgayVao, x.NgayRa
    FROM (SELECT ID, MaHang, TenHang, SoLuong, GiaBan, CK, TienCK, ThanhTien, GioVao, PhutVao, GioRa, PhutRa,
                 NgayVao, NgayRa, Huy
          FROM S04T_HOADONBAN_ITEM_tmp
          WHERE vMo = 1 AND ID1 = p_ID1
          UNION ALL
          SELECT ID, MaHang, TenHang, SoLuong, GiaBan, CK, TienCK, ThanhTien, GioVao, PhutVao, GioRa, PhutRa,
                 NgayVao, NgayRa, 0
          FROM S04T_HOADONBAN_ITEM
          WHERE vMo = 0 AND ID1 = p_ID1) x
    LEFT JOIN S00T_HangHoa g ON g.MaHang = x.MaHang
    WHERE x.MaHang IN ('TienGio', 'TienGio2') AND IFNULL(x.Huy, 0) = 0
    ORDER BY x.NgayVao, x.GioVao, x.PhutVao, x.ID;
END $$

-- Printers (the item groups' MayIn) of the lines of open bill p_MaPhieu not yet sent to the kitchen;
-- '' when a group has no printer (the screen then asks for one).
DROP PROCEDURE IF EXISTS S04S_GetMayInCheBien $$
CREATE PROCEDURE S04S_GetMayInCheBien(IN p_MaPhieu VARCHAR(500))
BEGIN
    SELECT DISTINCT IFNULL(n.MayIn, '') AS MayIn
    FROM S04T_HOADONBAN_ITEM_tmp i
    LEFT JOIN S00T_HangHoa g ON g.MaHang = i.MaHang
    LEFT JOIN S00T_NhomHang n ON n.MaNhom = g.NhomHang
    WHERE i.ID1 = p_MaPhieu AND IFNULL(i.Huy, 0) = 0 AND IFNULL(i.TrangThai, 0) = 0
      AND i.MaHang NOT IN ('TienGio', 'TienGio2')
    ORDER BY MayIn;
END $$

-- Log of a table move / merge / split (p_Loai ChuyenBan, GopBan, TachBan).
DROP PROCEDURE IF EXISTS S04S_GhiLogChuyenGopBan $$
CREATE PROCEDURE S04S_GhiLogChuyenGopBan(IN p_ID1 VARCHAR(500), IN p_ID2 VARCHAR(500), IN p_MaBanCu VARCHAR(500),
    IN p_KhuVucCu VARCHAR(500), IN p_MaBanMoi VARCHAR(500), IN p_KhuVucMoi VARCHAR(500), IN p_Loai VARCHAR(500),
    IN p_lang VARCHAR(500))
BEGIN
    INSERT INTO S04T_LogChuyenGopBan (ID1, ID2, MaBanCu, KhuVucCu, MaBanMoi, KhuVucMoi, Loai, NgayGio)
    VALUES (p_ID1, p_ID2, p_MaBanCu, p_KhuVucCu, p_MaBanMoi, p_KhuVucMoi, p_Loai, NOW());
END $$

-- ---------------------------------------------------------------------------------------------
-- Paid bills
-- ---------------------------------------------------------------------------------------------

-- Header of paid bill p_ID1 (invoice detail screen), with the names of its codes.
DROP PROCEDURE IF EXISTS S04S_GetHoaDonBanSiInfo $$
CREATE PROCEDURE S04S_GetHoaDonBanSiInfo(IN p_ID1 VARCHAR(500))
BEGIN
    SELECT h.*, k.TenKV_V AS TenKV, c.TenKH_V AS TenKH, nv.TenKH_V AS TenNVLap
    FROM S04T_HOADONBAN_INFO h
    LEFT JOIN S00T_KhuVuc k ON k.MaKV = h.MaKV
    LEFT JOIN S00T_KhachHang c ON c.MaKH = h.MaKH
    LEFT JOIN S00T_KhachHang nv ON nv.MaKH = h.MaNVLap
    WHERE h.ID1 = p_ID1;
END $$

DROP PROCEDURE IF EXISTS S04S_GetHoaDonBanSiItem $$
CREATE PROCEDURE S04S_GetHoaDonBanSiItem(IN p_ID1 VARCHAR(500), IN p_lang VARCHAR(500))
BEGIN
    SELECT i.ID, i.ID1, i.MaHang,
           IFNULL(NULLIF(i.TenHang, ''),
                  IF(IFNULL(p_lang, '') IN ('', 'v', 'vi'), g.TenHang_V, IFNULL(NULLIF(g.TenHang_E, ''), g.TenHang_V))) AS TenHang,
           g.DVT, i.SoLuong, i.GiaBan, i.GiaTruoc, i.GiaVon, i.KhuyenMai, i.TienHang, i.CK, i.TienCK, i.CK2,
           i.TienCK2, i.STCK, i.STTien, i.ThanhTien, i.MaKho, i.TrangThai, i.GhiChu, i.Huy, i.KhuVuc, i.Ban,
           i.NgayVao, i.GioVao, i.PhutVao, i.NgayRa, i.GioRa, i.PhutRa
    FROM S04T_HOADONBAN_ITEM i
    LEFT JOIN S00T_HangHoa g ON g.MaHang = i.MaHang
    WHERE i.ID1 = p_ID1
    ORDER BY i.ID;
END $$

-- Paid bills (cancelled ones left out) posted from p_TuNgay to p_DenNgay. Filters ('' = any):
-- p_SoPhieu in the bill number ID2, p_SoHoaDon in ID1 or ID2 (sales bills carry no serial, so
-- p_SoSerial selects nothing), staff p_NVLapPhieu / p_NVKD, a line of an item code containing
-- p_MaHang, a line from warehouse p_KhoHang, customer p_MaKH, phone / customer name containing
-- p_DienThoai / p_TenKH, and with p_TimKiemTheoGio the time of day p_GioTu:p_PhutTu ..
-- p_GioDen:p_PhutDen (a range past midnight wraps). p_Type (1 retail) and p_Type1 (0 grid,
-- 1 export) give the same columns. GioMoBan = when the bill was opened.
DROP PROCEDURE IF EXISTS S04S_GetList_HDBanSi $$
CREATE PROCEDURE S04S_GetList_HDBanSi(IN p_TuNgay VARCHAR(500), IN p_DenNgay VARCHAR(500), IN p_SoSerial VARCHAR(500),
    IN p_SoHoaDon VARCHAR(500), IN p_SoPhieu VARCHAR(500), IN p_NVLapPhieu VARCHAR(500), IN p_NVKD VARCHAR(500),
    IN p_MaHang VARCHAR(500), IN p_KhoHang VARCHAR(500), IN p_lang VARCHAR(500), IN p_Type INT, IN p_Type1 INT,
    IN p_DienThoai VARCHAR(500), IN p_TenKH VARCHAR(500), IN p_MaKH VARCHAR(500), IN p_TimKiemTheoGio BIGINT,
    IN p_GioTu INT, IN p_PhutTu INT, IN p_GioDen INT, IN p_PhutDen INT)
BEGIN
    DECLARE vi TINYINT(1) DEFAULT IFNULL(p_lang, '') IN ('', 'v', 'vi');
    DECLARE dTu DATE DEFAULT IFNULL(CAST(NULLIF(p_TuNgay, '') AS DATE), '1900-01-01');
    DECLARE dDen DATE DEFAULT IFNULL(CAST(NULLIF(p_DenNgay, '') AS DATE), '9999-12-30');
    DECLARE tTu INT DEFAULT IFNULL(p_GioTu, 0) * 60 + IFNULL(p_PhutTu, 0);
    DECLARE tDen INT DEFAULT IFNULL(p_GioDen, 23) * 60 + IFNULL(p_PhutDen, 59);
    SELECT h.ID1, h.ID2, h.NgayLap, h.NgayHT, h.MaKV,
           IF(vi, k.TenKV_V, IFNULL(NULLIF(k.TenKV_E, ''), k.TenKV_V)) AS TenKV, h.MaBan,
           h.MaKH, IF(vi, c.TenKH_V, IFNULL(NULLIF(c.TenKH_E, ''), c.TenKH_V)) AS TenKH,
           IFNULL(NULLIF(h.DienThoai, ''), c.DienThoai) AS DienThoai, IFNULL(NULLIF(h.DiaChi, ''), c.DiaChi) AS DiaChi,
           h.MaNVLap, nv.TenKH_V AS TenNVLap, h.NVPVu, pv.TenKH_V AS TenNVPVu, h.MaNVKD, kd.TenKH_V AS TenNVKD,
           h.SoKhachHang, h.LoaiThanhToan, IF(vi, tt.Ten_V, IFNULL(NULLIF(tt.Ten_E, ''), tt.Ten_V)) AS TenHTTT,
           h.ThueSuat, h.CK, h.TienHang, h.TienCK, h.PhiPhucVu, h.TienPhiPhucVu, h.TienThue, h.TongTien, h.TamUng,
           h.MaTheVip, h.Field3 AS GioMoBan, h.GioInBill, h.GioLuuPhieu, h.GhiChu
    FROM S04T_HOADONBAN_INFO h
    LEFT JOIN S00T_KhuVuc k ON k.MaKV = h.MaKV
    LEFT JOIN S00T_KhachHang c ON c.MaKH = h.MaKH
    LEFT JOIN S00T_KhachHang nv ON nv.MaKH = h.MaNVLap
    LEFT JOIN S00T_KhachHang pv ON pv.MaKH = h.NVPVu
    LEFT JOIN S00T_KhachHang kd ON kd.MaKH = h.MaNVKD
    LEFT JOIN S00T_HinhThucTT tt ON tt.Ma = h.LoaiThanhToan
    WHERE IFNULL(h.Huy, 0) = 0
      AND h.NgayHT >= dTu AND h.NgayHT < dDen + INTERVAL 1 DAY
      AND IFNULL(p_SoSerial, '') = ''
      AND (IFNULL(p_SoHoaDon, '') = '' OR h.ID1 LIKE CONCAT('%', p_SoHoaDon, '%') OR h.ID2 LIKE CONCAT('%', p_SoHoaDon, '%'))
      AND (IFNULL(p_SoPhieu, '') = '' OR h.ID2 LIKE CONCAT('%', p_SoPhieu, '%'))
      AND (IFNULL(p_NVLapPhieu, '') = '' OR h.MaNVLap = p_NVLapPhieu)
      AND (IFNULL(p_NVKD, '') = '' OR h.MaNVKD = p_NVKD)
      AND (IFNULL(p_MaKH, '') = '' OR h.MaKH = p_MaKH)
      AND (IFNULL(p_DienThoai, '') = '' OR IFNULL(NULLIF(h.DienThoai, ''), c.DienThoai) LIKE CONCAT('%', p_DienThoai, '%'))
      AND (IFNULL(p_TenKH, '') = '' OR c.TenKH_V LIKE CONCAT('%', p_TenKH, '%') OR c.TenKH_E LIKE CONCAT('%', p_TenKH, '%'))
      AND (IFNULL(p_MaHang, '') = '' OR EXISTS (SELECT 1 FROM S04T_HOADONBAN_ITEM i
                                                WHERE i.ID1 = h.ID1 AND IFNULL(i.Huy, 0) = 0
                                                  AND i.MaHang LIKE CONCAT('%', p_MaHang, '%')))
      AND (IFNULL(p_KhoHang, '') = '' OR EXISTS (SELECT 1 FROM S04T_HOADONBAN_ITEM i
                                                 WHERE i.ID1 = h.ID1 AND IFNULL(i.Huy, 0) = 0 AND i.MaKho = p_KhoHang))
      AND (IFNULL(p_TimKiemTheoGio, 0) = 0
           OR (tTu <= tDen AND HOUR(h.NgayHT) * 60 + MINUTE(h.NgayHT) BETWEEN tTu AND tDen)
           OR (tTu > tDen AND (HOUR(h.NgayHT) * 60 + MINUTE(h.NgayHT) >= tTu
                               OR HOUR(h.NgayHT) * 60 + MINUTE(h.NgayHT) <= tDen)))
    ORDER BY h.NgayHT, h.ID2, h.ID1;
END $$

-- ---------------------------------------------------------------------------------------------
-- Room bookings (S04T_DATPHONG; TrangThai 0 new, 1 cancelled, 2 checked in)
-- ---------------------------------------------------------------------------------------------

-- Bookings whose stay (NgayVao .. NgayRa) meets the days p_TuNgay .. p_DenNgay, filtered by customer
-- p_MaKH, area p_KhuVuc and room p_Phong ('' = any). Bookings record no staff, so p_MaNV does not
-- filter. p_Loai 0 grid, 1 export: same columns.
DROP PROCEDURE IF EXISTS S04S_GetList_DatPhong $$
CREATE PROCEDURE S04S_GetList_DatPhong(IN p_TuNgay VARCHAR(500), IN p_DenNgay VARCHAR(500), IN p_MaKH VARCHAR(500),
    IN p_MaNV VARCHAR(500), IN p_KhuVuc VARCHAR(500), IN p_Phong VARCHAR(500), IN p_lang VARCHAR(500), IN p_Loai INT)
BEGIN
    DECLARE vi TINYINT(1) DEFAULT IFNULL(p_lang, '') IN ('', 'v', 'vi');
    DECLARE dTu DATE DEFAULT IFNULL(CAST(NULLIF(p_TuNgay, '') AS DATE), '1900-01-01');
    DECLARE dDen DATE DEFAULT IFNULL(CAST(NULLIF(p_DenNgay, '') AS DATE), '9999-12-30');
    SELECT d.IDTuTang, d.MaKV, IF(vi, k.TenKV_V, IFNULL(NULLIF(k.TenKV_E, ''), k.TenKV_V)) AS TenKV, d.MaBan,
           d.MaKH, IF(vi, c.TenKH_V, IFNULL(NULLIF(c.TenKH_E, ''), c.TenKH_V)) AS TenKH, d.KhachHoTen,
           d.DienThoai, d.DiaChi, d.SoKhachHang, d.TienCoc, d.NgayLap, d.NgayHT, d.NgayVao, d.GioVao, d.PhutVao,
           d.NgayRa, d.TrangThai,
           CASE IFNULL(d.TrangThai, 0)
               WHEN 0 THEN IF(vi, 'Đặt mới', 'New')
               WHEN 1 THEN IF(vi, 'Đã hủy', 'Cancelled')
               WHEN 2 THEN IF(vi, 'Đã nhận phòng', 'Checked in')
               ELSE '' END AS TenTrangThai,
           d.GhiChu
    FROM S04T_DATPHONG d
    LEFT JOIN S00T_KhuVuc k ON k.MaKV = d.MaKV
    LEFT JOIN S00T_KhachHang c ON c.MaKH = d.MaKH
    WHERE CAST(IFNULL(d.NgayVao, d.NgayLap) AS DATE) <= dDen
      AND CAST(IFNULL(d.NgayRa, IFNULL(d.NgayVao, d.NgayLap)) AS DATE) >= dTu
      AND (IFNULL(p_MaKH, '') = '' OR d.MaKH = p_MaKH)
      AND (IFNULL(p_KhuVuc, '') = '' OR d.MaKV = p_KhuVuc)
      AND (IFNULL(p_Phong, '') = '' OR d.MaBan = p_Phong)
    ORDER BY d.NgayVao, d.GioVao, d.PhutVao, d.IDTuTang;
END $$

-- Bookings per room over the days p_TuNgay .. p_DenNgay (area p_KhuVuc, '' = all): how many were
-- made, are waiting, checked in or cancelled, and for those not cancelled the guests, deposits and
-- booked nights that fall in the range. p_Loai 0 grid, 1 export: same columns.
DROP PROCEDURE IF EXISTS S04S_GetList_DatPhongTH $$
CREATE PROCEDURE S04S_GetList_DatPhongTH(IN p_TuNgay VARCHAR(500), IN p_DenNgay VARCHAR(500), IN p_KhuVuc VARCHAR(500),
    IN p_lang VARCHAR(500), IN p_Loai INT)
BEGIN
    DECLARE vi TINYINT(1) DEFAULT IFNULL(p_lang, '') IN ('', 'v', 'vi');
    DECLARE dTu DATE DEFAULT IFNULL(CAST(NULLIF(p_TuNgay, '') AS DATE), '1900-01-01');
    DECLARE dDen DATE DEFAULT IFNULL(CAST(NULLIF(p_DenNgay, '') AS DATE), '9999-12-30');
    SELECT x.MaKV, IF(vi, MAX(k.TenKV_V), IFNULL(NULLIF(MAX(k.TenKV_E), ''), MAX(k.TenKV_V))) AS TenKV, x.MaBan,
           COUNT(*) AS SoLanDat,
           SUM(x.TrangThai = 0) AS ChuaNhan,
           SUM(x.TrangThai = 2) AS DaNhan,
           SUM(x.TrangThai = 1) AS DaHuy,
           SUM(IF(x.TrangThai = 1, 0, IFNULL(x.SoKhachHang, 0))) AS SoKhachHang,
           SUM(IF(x.TrangThai = 1, 0, IFNULL(x.TienCoc, 0))) AS TienCoc,
           SUM(IF(x.TrangThai = 1, 0,
                  GREATEST(DATEDIFF(LEAST(x.dRa, dDen + INTERVAL 1 DAY), GREATEST(x.dVao, dTu)), 0))) AS SoDem,
           MIN(x.dVao) AS TuNgay, MAX(x.dRa) AS DenNgay
    FROM (SELECT d.MaKV, d.MaBan, IFNULL(d.TrangThai, 0) AS TrangThai, d.SoKhachHang, d.TienCoc,
                 CAST(IFNULL(d.NgayVao, d.NgayLap) AS DATE) AS dVao,
                 GREATEST(CAST(IFNULL(d.NgayRa, IFNULL(d.NgayVao, d.NgayLap)) AS DATE),
                          CAST(IFNULL(d.NgayVao, d.NgayLap) AS DATE)) AS dRa
          FROM S04T_DATPHONG d
          WHERE (IFNULL(p_KhuVuc, '') = '' OR d.MaKV = p_KhuVuc)) x
    LEFT JOIN S00T_KhuVuc k ON k.MaKV = x.MaKV
    WHERE x.dVao <= dDen AND x.dRa >= dTu
    GROUP BY x.MaKV, x.MaBan
    ORDER BY MAX(k.STTu), x.MaKV, x.MaBan;
END $$

DELIMITER ;
