-- EvnoNor database: stock, purchasing, debt and cash reports S10S_ (MariaDB dialect).
-- Stock movements (cancelled vouchers and lines, Huy = 1, left out; dated by INFO.NgayHT):
--   S00T_DKTonKho opening stock: in at MaKho, dated NgayNhap (LoaiCT 'DKTonKho');
--   S01T_PhieuNXCKho LoaiNX 0 receipt: in at ITEM.MaKho ('PNK', or 'PNK_HH' for a count surplus NHH);
--   LoaiNX 1 issue, recipe vouchers (XDL) included: out at ITEM.MaKho ('PXK', 'PXK_HH' for a count
--   shortage XHH); LoaiNX 2 transfer: out at INFO.KhoXuat and in at INFO.KhoNhap ('PCK');
--   S03T_HoaDonMua purchase: in at IFNULL(ITEM.MaKho, INFO.MaKho), value ThanhTien + ChiPhi ('HDMH');
--   S03T_PhieuTraHangNCC return to the supplier: out, value ThanhTien ('TraHangNCC');
--   S04T_HOADONBAN paid sale: goods lines (LoaiHH <> 0) out at ITEM.MaKho, value GiaVon x SoLuong
--   ('HDBLe'); dishes leave stock through their recipe issue vouchers.
-- LoaiCT values are those of Bill_Modules.BillDrilldown. The opening of a period is every movement
-- dated before @TuNgay, the same sums as dbo.S10F_TinhSLTonKho_DK.
-- Debts follow dbo.S10F_LayCongNoDK_PhaiThu / _PhaiTra: receivable = opening debts (PhaiThu) + sale
-- bills (TongTien - TamUng) - debt receipts TCN (header) - partner receipts TKH (per line); payable =
-- opening debts (PhaiTra) + purchase invoices - supplier returns - debt payments CCN (header) -
-- partner payments CKH (per line). Cash books follow dbo.S10F_TonTien_SoQuy.
-- Parameters are the screens' T-SQL names with "@" replaced by "p_". Names follow @lang: 'v' (or
-- empty) Vietnamese, otherwise English (Vietnamese when the English name is empty). Dates come as
-- text 'yyyy-MM-dd' (or with a time, which is ignored): the period is @TuNgay 00:00 up to the end
-- of @DenNgay; NULL or '' means no bound. An empty filter means all.

SET NAMES utf8mb4 COLLATE utf8mb4_unicode_ci;

DELIMITER $$

-- ---------------------------------------------------------------------------------------------
-- Shared helpers (not called by the program itself)
-- ---------------------------------------------------------------------------------------------

-- Fills the temporary table tmp_S10_Kho with every stock movement dated before p_Den (exclusive),
-- one row per item and warehouse touched, filtered by warehouse and item ('' = all). With p_CoCK = 0
-- transfers are left out.
DROP PROCEDURE IF EXISTS S10S_Kho_TaoPhatSinh $$
CREATE PROCEDURE S10S_Kho_TaoPhatSinh(p_Den DATETIME, p_MaKho VARCHAR(500), p_MaHang VARCHAR(500),
    p_CoCK INT, p_lang VARCHAR(500))
BEGIN
    DECLARE vn TINYINT(1) DEFAULT IFNULL(p_lang, '') IN ('', 'v', 'vi');
    DECLARE kho VARCHAR(500) DEFAULT IFNULL(p_MaKho, '');
    DECLARE hang VARCHAR(500) DEFAULT IFNULL(p_MaHang, '');

    DROP TEMPORARY TABLE IF EXISTS tmp_S10_Kho;
    CREATE TEMPORARY TABLE tmp_S10_Kho (
        STT         bigint        NOT NULL AUTO_INCREMENT,
        Ngay        datetime      NULL,
        ThuTu       int           NOT NULL DEFAULT 0,
        ID1         varchar(50)   NULL,
        SoCT        varchar(50)   NULL,
        LoaiCT      varchar(20)   NULL,
        MaHang      varchar(50)   NULL,
        MaKho       varchar(50)   NULL,
        MaKH        varchar(50)   NULL,
        DienGiai    varchar(1000) NULL,
        SLNhap      decimal(18,4) NOT NULL DEFAULT 0,
        TienNhap    decimal(18,4) NOT NULL DEFAULT 0,
        SLXuat      decimal(18,4) NOT NULL DEFAULT 0,
        TienXuat    decimal(18,4) NOT NULL DEFAULT 0,
        KK          tinyint(1)    NOT NULL DEFAULT 0,
        PRIMARY KEY (STT),
        KEY (MaHang, MaKho)
    );

    INSERT INTO tmp_S10_Kho (Ngay, ThuTu, ID1, SoCT, LoaiCT, MaHang, MaKho, MaKH, DienGiai,
                             SLNhap, TienNhap, SLXuat, TienXuat, KK)
    SELECT m.Ngay, m.ThuTu, m.ID1, m.SoCT, m.LoaiCT, m.MaHang, m.MaKho, m.MaKH, m.DienGiai,
           m.SLNhap, m.TienNhap, m.SLXuat, m.TienXuat, m.KK
    FROM (
        SELECT d.NgayNhap AS Ngay, 0 AS ThuTu, CAST(d.ID AS CHAR) AS ID1, CAST(d.ID AS CHAR) AS SoCT,
               'DKTonKho' AS LoaiCT, d.MaHang, d.MaKho, NULL AS MaKH,
               IFNULL(NULLIF(d.MoTa, ''), IF(vn, 'Tồn đầu kỳ', 'Opening stock')) AS DienGiai,
               IFNULL(d.SoLuong, 0) AS SLNhap, IFNULL(d.ThanhTien, 0) AS TienNhap,
               0 AS SLXuat, 0 AS TienXuat, 0 AS KK
        FROM S00T_DKTonKho d
        WHERE d.NgayNhap < p_Den
        UNION ALL
        SELECT h.NgayHT, IF(h.LoaiNX = 0, 1, 2), h.ID1, h.ID2,
               CASE WHEN h.LoaiNX = 0 THEN IF(h.LoaiCT = 'NHH', 'PNK_HH', 'PNK')
                    ELSE IF(h.LoaiCT = 'XHH', 'PXK_HH', 'PXK') END,
               i.MaHang, i.MaKho, h.MaKH,
               IFNULL(NULLIF(h.GhiChu, ''),
                      CASE WHEN h.LoaiNX = 0 THEN IF(vn, 'Nhập kho', 'Stock receipt')
                           WHEN h.LoaiCT = 'XDL' THEN IF(vn, 'Xuất kho theo định lượng', 'Recipe issue')
                           ELSE IF(vn, 'Xuất kho', 'Stock issue') END),
               IF(h.LoaiNX = 0, IFNULL(i.SoLuong, 0), 0), IF(h.LoaiNX = 0, IFNULL(i.ThanhTien, 0), 0),
               IF(h.LoaiNX = 1, IFNULL(i.SoLuong, 0), 0), IF(h.LoaiNX = 1, IFNULL(i.ThanhTien, 0), 0),
               IF(h.LoaiCT IN ('NHH', 'XHH'), 1, 0)
        FROM S01T_PhieuNXCKho_ITEM i
        JOIN S01T_PhieuNXCKho_INFO h ON h.ID1 = i.ID1
        WHERE h.LoaiNX IN (0, 1) AND IFNULL(h.Huy, 0) = 0 AND IFNULL(i.Huy, 0) = 0
          AND h.NgayHT < p_Den
        UNION ALL
        SELECT h.NgayHT, 1, h.ID1, h.ID2, 'PCK', i.MaHang, h.KhoNhap, h.MaKH,
               IFNULL(NULLIF(h.GhiChu, ''), IF(vn, 'Chuyển kho (nhập)', 'Transfer in')),
               IFNULL(i.SoLuong, 0), IFNULL(i.ThanhTien, 0), 0, 0, 0
        FROM S01T_PhieuNXCKho_ITEM i
        JOIN S01T_PhieuNXCKho_INFO h ON h.ID1 = i.ID1
        WHERE h.LoaiNX = 2 AND IFNULL(p_CoCK, 1) <> 0
          AND IFNULL(h.Huy, 0) = 0 AND IFNULL(i.Huy, 0) = 0 AND h.NgayHT < p_Den
        UNION ALL
        SELECT h.NgayHT, 2, h.ID1, h.ID2, 'PCK', i.MaHang, h.KhoXuat, h.MaKH,
               IFNULL(NULLIF(h.GhiChu, ''), IF(vn, 'Chuyển kho (xuất)', 'Transfer out')),
               0, 0, IFNULL(i.SoLuong, 0), IFNULL(i.ThanhTien, 0), 0
        FROM S01T_PhieuNXCKho_ITEM i
        JOIN S01T_PhieuNXCKho_INFO h ON h.ID1 = i.ID1
        WHERE h.LoaiNX = 2 AND IFNULL(p_CoCK, 1) <> 0
          AND IFNULL(h.Huy, 0) = 0 AND IFNULL(i.Huy, 0) = 0 AND h.NgayHT < p_Den
        UNION ALL
        SELECT h.NgayHT, 1, h.ID1, h.ID2, 'HDMH', i.MaHang, IFNULL(i.MaKho, h.MaKho), h.MaKH,
               IFNULL(NULLIF(h.GhiChu, ''), IF(vn, 'Mua hàng', 'Purchase')),
               IFNULL(i.SoLuong, 0), IFNULL(i.ThanhTien, 0) + IFNULL(i.ChiPhi, 0), 0, 0, 0
        FROM S03T_HoaDonMua_ITEM i
        JOIN S03T_HoaDonMua_INFO h ON h.ID1 = i.ID1
        WHERE IFNULL(h.Huy, 0) = 0 AND IFNULL(i.Huy, 0) = 0 AND h.NgayHT < p_Den
        UNION ALL
        SELECT h.NgayHT, 2, h.ID1, h.ID2, 'TraHangNCC', i.MaHang, IFNULL(i.MaKho, h.MaKho), h.MaKH,
               IFNULL(NULLIF(h.GhiChu, ''), IF(vn, 'Trả hàng nhà cung cấp', 'Return to supplier')),
               0, 0, IFNULL(i.SoLuong, 0), IFNULL(i.ThanhTien, 0), 0
        FROM S03T_PhieuTraHangNCC_ITEM i
        JOIN S03T_PhieuTraHangNCC_INFO h ON h.ID1 = i.ID1
        WHERE IFNULL(h.Huy, 0) = 0 AND IFNULL(i.Huy, 0) = 0 AND h.NgayHT < p_Den
        UNION ALL
        SELECT h.NgayHT, 2, h.ID1, h.ID2, 'HDBLe', i.MaHang, i.MaKho, h.MaKH,
               IFNULL(NULLIF(h.GhiChu, ''), IF(vn, 'Bán hàng', 'Sale')),
               0, 0, IFNULL(i.SoLuong, 0), IFNULL(i.SoLuong, 0) * IFNULL(i.GiaVon, 0), 0
        FROM S04T_HOADONBAN_ITEM i
        JOIN S04T_HOADONBAN_INFO h ON h.ID1 = i.ID1
        JOIN S00T_HangHoa g ON g.MaHang = i.MaHang
        WHERE IFNULL(g.LoaiHH, 0) <> 0 AND IFNULL(h.Huy, 0) = 0 AND IFNULL(i.Huy, 0) = 0
          AND h.NgayHT < p_Den
    ) m
    WHERE m.MaHang IS NOT NULL
      AND (kho = '' OR m.MaKho = kho)
      AND (hang = '' OR m.MaHang = hang)
    ORDER BY m.Ngay, m.ThuTu, m.SoCT;
END $$

-- Fills tmp_S10_CN with every debt movement of partners dated before p_Den (exclusive):
-- p_Loai 'PhaiThu' receivables, 'PhaiTra' payables; p_MaKH '' = all partners.
DROP PROCEDURE IF EXISTS S10S_CongNo_TaoPhatSinh $$
CREATE PROCEDURE S10S_CongNo_TaoPhatSinh(p_Loai VARCHAR(20), p_Den DATETIME, p_MaKH VARCHAR(500),
    p_lang VARCHAR(500))
BEGIN
    DECLARE vn TINYINT(1) DEFAULT IFNULL(p_lang, '') IN ('', 'v', 'vi');
    DECLARE kh VARCHAR(500) DEFAULT IFNULL(p_MaKH, '');

    DROP TEMPORARY TABLE IF EXISTS tmp_S10_CN;
    CREATE TEMPORARY TABLE tmp_S10_CN (
        STT         bigint        NOT NULL AUTO_INCREMENT,
        Ngay        datetime      NULL,
        ThuTu       int           NOT NULL DEFAULT 0,
        ID1         varchar(50)   NULL,
        SoCT        varchar(50)   NULL,
        LoaiCT      varchar(20)   NULL,
        MaKH        varchar(50)   NULL,
        SoHoaDon    varchar(50)   NULL,
        NgayHoaDon  datetime      NULL,
        DienGiai    varchar(1000) NULL,
        PSTang      decimal(18,4) NOT NULL DEFAULT 0,
        PSGiam      decimal(18,4) NOT NULL DEFAULT 0,
        PRIMARY KEY (STT),
        KEY (MaKH)
    );

    IF p_Loai = 'PhaiThu' THEN
        INSERT INTO tmp_S10_CN (Ngay, ThuTu, ID1, SoCT, LoaiCT, MaKH, SoHoaDon, NgayHoaDon, DienGiai,
                                PSTang, PSGiam)
        SELECT m.* FROM (
            SELECT c.NgayNhap AS Ngay, 0 AS ThuTu, c.MaCT AS ID1, c.MaCT AS SoCT, 'CongNoDK' AS LoaiCT,
                   c.MaKH, c.MaCT AS SoHoaDon, c.NgayNhap AS NgayHoaDon,
                   IFNULL(NULLIF(c.MoTa, ''), IF(vn, 'Công nợ đầu kỳ', 'Opening debt')) AS DienGiai,
                   IFNULL(c.SoTien, 0) AS PSTang, 0 AS PSGiam
            FROM S00T_DKCongNoCT c
            WHERE c.LoaiCN = 'PhaiThu' AND c.NgayNhap < p_Den
            UNION ALL
            SELECT h.NgayHT, 1, h.ID1, h.ID2, 'HDBH', h.MaKH, h.ID2, h.NgayHT,
                   IFNULL(NULLIF(h.GhiChu, ''), IF(vn, 'Bán hàng', 'Sale')),
                   IFNULL(h.TongTien, 0) - IFNULL(h.TamUng, 0), 0
            FROM S04T_HOADONBAN_INFO h
            WHERE IFNULL(h.Huy, 0) = 0 AND h.NgayHT < p_Den
              AND IFNULL(h.TongTien, 0) - IFNULL(h.TamUng, 0) <> 0
            UNION ALL
            SELECT t.NgayHT, 2, t.ID1, t.ID2, 'TCN', t.MaKH, NULL, NULL,
                   IFNULL(NULLIF(t.LyDo, ''), IF(vn, 'Thu công nợ', 'Debt collection')),
                   0, IFNULL(t.TongThanhToan, 0)
            FROM S05T_ThuChiTien t
            WHERE t.ThuChi = 'Thu' AND t.LoaiPhieu = 'TCN' AND IFNULL(t.Huy, 0) = 0 AND t.NgayHT < p_Den
            UNION ALL
            SELECT t.NgayHT, 2, t.ID1, t.ID2, 'TKH', k.MaKH, NULL, NULL,
                   IFNULL(NULLIF(t.LyDo, ''), IF(vn, 'Thu tiền khách hàng', 'Receipt from partner')),
                   0, IFNULL(k.TongTien, 0)
            FROM S05T_ThuChiTien_KH k
            JOIN S05T_ThuChiTien t ON t.ID1 = k.ID1
            WHERE t.ThuChi = 'Thu' AND t.LoaiPhieu = 'TKH' AND IFNULL(t.Huy, 0) = 0
              AND IFNULL(k.Huy, 0) = 0 AND t.NgayHT < p_Den
        ) m
        WHERE m.MaKH IS NOT NULL AND (kh = '' OR m.MaKH = kh)
        ORDER BY m.Ngay, m.ThuTu, m.SoCT;
    ELSE
        INSERT INTO tmp_S10_CN (Ngay, ThuTu, ID1, SoCT, LoaiCT, MaKH, SoHoaDon, NgayHoaDon, DienGiai,
                                PSTang, PSGiam)
        SELECT m.* FROM (
            SELECT c.NgayNhap AS Ngay, 0 AS ThuTu, c.MaCT AS ID1, c.MaCT AS SoCT, 'CongNoDK' AS LoaiCT,
                   c.MaKH, c.MaCT AS SoHoaDon, c.NgayNhap AS NgayHoaDon,
                   IFNULL(NULLIF(c.MoTa, ''), IF(vn, 'Công nợ đầu kỳ', 'Opening debt')) AS DienGiai,
                   IFNULL(c.SoTien, 0) AS PSTang, 0 AS PSGiam
            FROM S00T_DKCongNoCT c
            WHERE c.LoaiCN = 'PhaiTra' AND c.NgayNhap < p_Den
            UNION ALL
            SELECT h.NgayHT, 1, h.ID1, h.ID2, 'HDMH', h.MaKH, h.SoHoaDon, h.NgayHoaDon,
                   IFNULL(NULLIF(h.GhiChu, ''), IF(vn, 'Mua hàng', 'Purchase')),
                   IFNULL(h.TongTien, 0), 0
            FROM S03T_HoaDonMua_INFO h
            WHERE IFNULL(h.Huy, 0) = 0 AND h.NgayHT < p_Den
            UNION ALL
            SELECT h.NgayHT, 2, h.ID1, h.ID2, 'TraHangNCC', h.MaKH, h.SoHoaDon, h.NgayHoaDon,
                   IFNULL(NULLIF(h.GhiChu, ''), IF(vn, 'Trả hàng nhà cung cấp', 'Return to supplier')),
                   0, IFNULL(h.TongTien, 0)
            FROM S03T_PhieuTraHangNCC_INFO h
            WHERE IFNULL(h.Huy, 0) = 0 AND h.NgayHT < p_Den
            UNION ALL
            SELECT t.NgayHT, 2, t.ID1, t.ID2, 'CCN', t.MaKH, NULL, NULL,
                   IFNULL(NULLIF(t.LyDo, ''), IF(vn, 'Chi trả công nợ', 'Debt payment')),
                   0, IFNULL(t.TongThanhToan, 0)
            FROM S05T_ThuChiTien t
            WHERE t.ThuChi = 'Chi' AND t.LoaiPhieu = 'CCN' AND IFNULL(t.Huy, 0) = 0 AND t.NgayHT < p_Den
            UNION ALL
            SELECT t.NgayHT, 2, t.ID1, t.ID2, 'CKH', k.MaKH, NULL, NULL,
                   IFNULL(NULLIF(t.LyDo, ''), IF(vn, 'Chi tiền khách hàng', 'Payment to partner')),
                   0, IFNULL(k.TongTien, 0)
            FROM S05T_ThuChiTien_KH k
            JOIN S05T_ThuChiTien t ON t.ID1 = k.ID1
            WHERE t.ThuChi = 'Chi' AND t.LoaiPhieu = 'CKH' AND IFNULL(t.Huy, 0) = 0
              AND IFNULL(k.Huy, 0) = 0 AND t.NgayHT < p_Den
        ) m
        WHERE m.MaKH IS NOT NULL AND (kh = '' OR m.MaKH = kh)
        ORDER BY m.Ngay, m.ThuTu, m.SoCT;
    END IF;
END $$

-- Balance per partner: opening (before p_Tu), increases and decreases in the period, closing.
-- Partners with nothing to show are left out. Reads tmp_S10_CN.
DROP PROCEDURE IF EXISTS S10S_CongNo_TongHop $$
CREATE PROCEDURE S10S_CongNo_TongHop(p_Loai VARCHAR(20), p_TuNgay VARCHAR(500),
    p_DenNgay VARCHAR(500), p_MaKH VARCHAR(500), p_NhomKH VARCHAR(500), p_lang VARCHAR(500))
BEGIN
    DECLARE vn TINYINT(1) DEFAULT IFNULL(p_lang, '') IN ('', 'v', 'vi');
    DECLARE dTu DATETIME DEFAULT IFNULL(CAST(NULLIF(TRIM(p_TuNgay), '') AS DATE), '1900-01-01');
    DECLARE dDen DATETIME DEFAULT IFNULL(CAST(NULLIF(TRIM(p_DenNgay), '') AS DATE), '9998-12-31') + INTERVAL 1 DAY;

    CALL S10S_CongNo_TaoPhatSinh(p_Loai, dDen, p_MaKH, p_lang);

    SELECT IFNULL(kh.NhomKH, '') AS MaNhom,
           IF(vn, n.TenNhom_V, IFNULL(NULLIF(n.TenNhom_E, ''), n.TenNhom_V)) AS TenNhom,
           s.MaKH,
           IF(vn, kh.TenKH_V, IFNULL(NULLIF(kh.TenKH_E, ''), kh.TenKH_V)) AS TenKH,
           kh.DiaChi, kh.DienThoai,
           s.DuDK, s.PSTang, s.PSGiam, s.DuDK + s.PSTang - s.PSGiam AS DuCK
    FROM (
        SELECT t.MaKH,
               SUM(IF(t.Ngay < dTu, t.PSTang - t.PSGiam, 0)) AS DuDK,
               SUM(IF(t.Ngay >= dTu, t.PSTang, 0)) AS PSTang,
               SUM(IF(t.Ngay >= dTu, t.PSGiam, 0)) AS PSGiam
        FROM tmp_S10_CN t
        GROUP BY t.MaKH
    ) s
    LEFT JOIN S00T_KhachHang kh ON kh.MaKH = s.MaKH
    LEFT JOIN S00T_NhomKH n ON n.MaNhom = kh.NhomKH
    WHERE (s.DuDK <> 0 OR s.PSTang <> 0 OR s.PSGiam <> 0)
      AND (IFNULL(p_NhomKH, '') = '' OR kh.NhomKH = p_NhomKH)
    ORDER BY IFNULL(kh.NhomKH, ''), s.MaKH;

    DROP TEMPORARY TABLE IF EXISTS tmp_S10_CN;
END $$

-- Ledger of one partner: the period's documents in date order with a running balance SoDu that
-- starts from the opening balance (the screen shows the opening from dbo.S10F_LayCongNoDK_*).
DROP PROCEDURE IF EXISTS S10S_CongNo_ChiTiet $$
CREATE PROCEDURE S10S_CongNo_ChiTiet(p_Loai VARCHAR(20), p_TuNgay VARCHAR(500),
    p_DenNgay VARCHAR(500), p_MaKH VARCHAR(500), p_lang VARCHAR(500))
BEGIN
    DECLARE vn TINYINT(1) DEFAULT IFNULL(p_lang, '') IN ('', 'v', 'vi');
    DECLARE dTu DATETIME DEFAULT IFNULL(CAST(NULLIF(TRIM(p_TuNgay), '') AS DATE), '1900-01-01');
    DECLARE dDen DATETIME DEFAULT IFNULL(CAST(NULLIF(TRIM(p_DenNgay), '') AS DATE), '9998-12-31') + INTERVAL 1 DAY;
    DECLARE du DECIMAL(18,4) DEFAULT 0;

    CALL S10S_CongNo_TaoPhatSinh(p_Loai, dDen, IFNULL(p_MaKH, ''), p_lang);
    SET du = IFNULL((SELECT SUM(PSTang - PSGiam) FROM tmp_S10_CN WHERE Ngay < dTu), 0);

    SELECT t.ID1, t.LoaiCT,
           CASE t.LoaiCT WHEN 'CongNoDK' THEN IF(vn, 'Công nợ đầu kỳ', 'Opening debt')
                         WHEN 'HDBH' THEN IF(vn, 'Hóa đơn bán hàng', 'Sales invoice')
                         WHEN 'TCN' THEN IF(vn, 'Thu công nợ', 'Debt collection')
                         WHEN 'TKH' THEN IF(vn, 'Thu tiền khách hàng', 'Receipt from partner')
                         WHEN 'HDMH' THEN IF(vn, 'Hóa đơn mua hàng', 'Purchase invoice')
                         WHEN 'TraHangNCC' THEN IF(vn, 'Trả hàng nhà cung cấp', 'Return to supplier')
                         WHEN 'CCN' THEN IF(vn, 'Chi trả công nợ', 'Debt payment')
                         WHEN 'CKH' THEN IF(vn, 'Chi tiền khách hàng', 'Payment to partner')
                         ELSE t.LoaiCT END AS TenLoaiCT,
           t.SoCT, t.Ngay AS NgayHT, t.Ngay AS NgayCT, t.SoHoaDon, t.NgayHoaDon, t.MaKH,
           IF(vn, kh.TenKH_V, IFNULL(NULLIF(kh.TenKH_E, ''), kh.TenKH_V)) AS TenKH,
           t.DienGiai, t.PSTang, t.PSGiam,
           du + SUM(t.PSTang - t.PSGiam) OVER (ORDER BY t.STT) AS SoDu
    FROM tmp_S10_CN t
    LEFT JOIN S00T_KhachHang kh ON kh.MaKH = t.MaKH
    WHERE t.Ngay >= dTu
    ORDER BY t.STT;

    DROP TEMPORARY TABLE IF EXISTS tmp_S10_CN;
END $$

-- ---------------------------------------------------------------------------------------------
-- Purchasing reports (S10F_BC_TongHopHangNhapMua, _NhapMuaNhomTheoNCC, _NhatKyMuaHang,
-- _TongHopHangXuatTraNCC, _TinhHinhTH_DonHangMua)
-- ---------------------------------------------------------------------------------------------

-- Purchased quantity and amount per item (ThanhTien without the extra costs ChiPhi).
DROP PROCEDURE IF EXISTS S10S_BC_TongHopHangNhapMua $$
CREATE PROCEDURE S10S_BC_TongHopHangNhapMua(p_TuNgay VARCHAR(500), p_DenNgay VARCHAR(500),
    p_MaKH VARCHAR(500), p_MaKho VARCHAR(500), p_MaHang VARCHAR(500), p_lang VARCHAR(500))
BEGIN
    DECLARE vn TINYINT(1) DEFAULT IFNULL(p_lang, '') IN ('', 'v', 'vi');
    DECLARE d1 DATE DEFAULT CAST(NULLIF(TRIM(p_TuNgay), '') AS DATE);
    DECLARE d2 DATE DEFAULT CAST(NULLIF(TRIM(p_DenNgay), '') AS DATE);
    SELECT g.NhomHang,
           IF(vn, n.TenNhom_V, IFNULL(NULLIF(n.TenNhom_E, ''), n.TenNhom_V)) AS TenNhom,
           i.MaHang,
           IF(vn, g.TenHang_V, IFNULL(NULLIF(g.TenHang_E, ''), g.TenHang_V)) AS TenHang,
           g.DVT,
           SUM(IFNULL(i.SoLuong, 0)) AS SoLuong,
           CAST(IF(SUM(IFNULL(i.SoLuong, 0)) <> 0,
                   SUM(IFNULL(i.ThanhTien, 0)) / SUM(IFNULL(i.SoLuong, 0)), 0) AS DECIMAL(18,4)) AS DonGia,
           SUM(IFNULL(i.ChiPhi, 0)) AS ChiPhi,
           SUM(IFNULL(i.ThanhTien, 0)) AS ThanhTien
    FROM S03T_HoaDonMua_ITEM i
    JOIN S03T_HoaDonMua_INFO h ON h.ID1 = i.ID1
    LEFT JOIN S00T_HangHoa g ON g.MaHang = i.MaHang
    LEFT JOIN S00T_NhomHang n ON n.MaNhom = g.NhomHang
    WHERE IFNULL(h.Huy, 0) = 0 AND IFNULL(i.Huy, 0) = 0
      AND (d1 IS NULL OR h.NgayHT >= d1)
      AND (d2 IS NULL OR h.NgayHT < d2 + INTERVAL 1 DAY)
      AND (IFNULL(p_MaKH, '') = '' OR h.MaKH = p_MaKH)
      AND (IFNULL(p_MaKho, '') = '' OR IFNULL(i.MaKho, h.MaKho) = p_MaKho)
      AND (IFNULL(p_MaHang, '') = '' OR i.MaHang = p_MaHang)
    GROUP BY i.MaHang, g.NhomHang, n.TenNhom_V, n.TenNhom_E, g.TenHang_V, g.TenHang_E, g.DVT
    ORDER BY g.NhomHang, i.MaHang;
END $$

-- Purchases per supplier and item.
DROP PROCEDURE IF EXISTS S10S_BC_NhapMuaNhomTheoNCC $$
CREATE PROCEDURE S10S_BC_NhapMuaNhomTheoNCC(p_TuNgay VARCHAR(500), p_DenNgay VARCHAR(500),
    p_MaKH VARCHAR(500), p_MaKho VARCHAR(500), p_MaHang VARCHAR(500), p_lang VARCHAR(500))
BEGIN
    DECLARE vn TINYINT(1) DEFAULT IFNULL(p_lang, '') IN ('', 'v', 'vi');
    DECLARE d1 DATE DEFAULT CAST(NULLIF(TRIM(p_TuNgay), '') AS DATE);
    DECLARE d2 DATE DEFAULT CAST(NULLIF(TRIM(p_DenNgay), '') AS DATE);
    SELECT h.MaKH,
           IF(vn, kh.TenKH_V, IFNULL(NULLIF(kh.TenKH_E, ''), kh.TenKH_V)) AS TenKH,
           i.MaHang,
           IF(vn, g.TenHang_V, IFNULL(NULLIF(g.TenHang_E, ''), g.TenHang_V)) AS TenHang,
           g.DVT,
           SUM(IFNULL(i.SoLuong, 0)) AS SoLuong,
           CAST(IF(SUM(IFNULL(i.SoLuong, 0)) <> 0,
                   SUM(IFNULL(i.ThanhTien, 0)) / SUM(IFNULL(i.SoLuong, 0)), 0) AS DECIMAL(18,4)) AS DonGia,
           SUM(IFNULL(i.ChiPhi, 0)) AS ChiPhi,
           SUM(IFNULL(i.ThanhTien, 0)) AS ThanhTien
    FROM S03T_HoaDonMua_ITEM i
    JOIN S03T_HoaDonMua_INFO h ON h.ID1 = i.ID1
    LEFT JOIN S00T_KhachHang kh ON kh.MaKH = h.MaKH
    LEFT JOIN S00T_HangHoa g ON g.MaHang = i.MaHang
    WHERE IFNULL(h.Huy, 0) = 0 AND IFNULL(i.Huy, 0) = 0
      AND (d1 IS NULL OR h.NgayHT >= d1)
      AND (d2 IS NULL OR h.NgayHT < d2 + INTERVAL 1 DAY)
      AND (IFNULL(p_MaKH, '') = '' OR h.MaKH = p_MaKH)
      AND (IFNULL(p_MaKho, '') = '' OR IFNULL(i.MaKho, h.MaKho) = p_MaKho)
      AND (IFNULL(p_MaHang, '') = '' OR i.MaHang = p_MaHang)
    GROUP BY h.MaKH, i.MaHang, kh.TenKH_V, kh.TenKH_E, g.TenHang_V, g.TenHang_E, g.DVT
    ORDER BY h.MaKH, i.MaHang;
END $$

-- Purchase journal: one row per purchase invoice (LoaiCT 'HDMH') and per return to a supplier
-- (LoaiCT 'TraHangNCC', amounts negative so the totals are net purchases).
DROP PROCEDURE IF EXISTS S10S_BC_NhatKyMuaHang $$
CREATE PROCEDURE S10S_BC_NhatKyMuaHang(p_TuNgay VARCHAR(500), p_DenNgay VARCHAR(500),
    p_MaKH VARCHAR(500), p_SoPhieu VARCHAR(500), p_SoHoaDon VARCHAR(500), p_lang VARCHAR(500))
BEGIN
    DECLARE vn TINYINT(1) DEFAULT IFNULL(p_lang, '') IN ('', 'v', 'vi');
    DECLARE d1 DATE DEFAULT CAST(NULLIF(TRIM(p_TuNgay), '') AS DATE);
    DECLARE d2 DATE DEFAULT CAST(NULLIF(TRIM(p_DenNgay), '') AS DATE);
    SELECT m.ID1, m.LoaiCT,
           IF(m.LoaiCT = 'HDMH', IF(vn, 'Hóa đơn mua hàng', 'Purchase invoice'),
              IF(vn, 'Trả hàng nhà cung cấp', 'Return to supplier')) AS TenLoaiCT,
           m.SoPhieuNhap, m.NgayLap, m.NgayHT, m.SoHoaDon, m.SoSeri, m.NgayHoaDon, m.MaKH,
           IF(vn, kh.TenKH_V, IFNULL(NULLIF(kh.TenKH_E, ''), kh.TenKH_V)) AS TenKH,
           m.MaKho,
           IF(vn, k.TenKho_V, IFNULL(NULLIF(k.TenKho_E, ''), k.TenKho_V)) AS TenKho,
           m.ThueSuat, m.TienHang, m.Thue, m.ChiPhi, m.TongTien, m.GhiChu
    FROM (
        SELECT h.ID1, 'HDMH' AS LoaiCT, h.ID2 AS SoPhieuNhap, h.NgayLap, h.NgayHT, h.SoHoaDon,
               h.SoSeri, h.NgayHoaDon, h.MaKH, h.MaKho, h.ThueSuat,
               IFNULL(h.TienHang, 0) AS TienHang, IFNULL(h.TienThue, 0) AS Thue,
               IFNULL(h.ChiPhi, 0) AS ChiPhi, IFNULL(h.TongTien, 0) AS TongTien, h.GhiChu
        FROM S03T_HoaDonMua_INFO h
        WHERE IFNULL(h.Huy, 0) = 0
        UNION ALL
        SELECT h.ID1, 'TraHangNCC', h.ID2, h.NgayLap, h.NgayHT, h.SoHoaDon, h.SoSeri, h.NgayHoaDon,
               h.MaKH, h.MaKho, h.ThueSuat,
               -IFNULL(h.TienHang, 0), -IFNULL(h.TienThue, 0), 0, -IFNULL(h.TongTien, 0), h.GhiChu
        FROM S03T_PhieuTraHangNCC_INFO h
        WHERE IFNULL(h.Huy, 0) = 0
    ) m
    LEFT JOIN S00T_KhachHang kh ON kh.MaKH = m.MaKH
    LEFT JOIN S00T_DMKho k ON k.MaKho = m.MaKho
    WHERE (d1 IS NULL OR m.NgayHT >= d1)
      AND (d2 IS NULL OR m.NgayHT < d2 + INTERVAL 1 DAY)
      AND (IFNULL(p_MaKH, '') = '' OR m.MaKH = p_MaKH)
      AND (IFNULL(p_SoPhieu, '') = '' OR m.ID1 = p_SoPhieu OR m.SoPhieuNhap LIKE CONCAT('%', p_SoPhieu, '%'))
      AND (IFNULL(p_SoHoaDon, '') = '' OR m.SoHoaDon LIKE CONCAT('%', p_SoHoaDon, '%'))
    ORDER BY m.NgayHT, m.SoPhieuNhap;
END $$

-- Quantities and amounts returned to suppliers per item.
DROP PROCEDURE IF EXISTS S10S_BC_TongHopHangXuatTraNCC $$
CREATE PROCEDURE S10S_BC_TongHopHangXuatTraNCC(p_TuNgay VARCHAR(500), p_DenNgay VARCHAR(500),
    p_MaKH VARCHAR(500), p_MaKho VARCHAR(500), p_MaHang VARCHAR(500), p_lang VARCHAR(500))
BEGIN
    DECLARE vn TINYINT(1) DEFAULT IFNULL(p_lang, '') IN ('', 'v', 'vi');
    DECLARE d1 DATE DEFAULT CAST(NULLIF(TRIM(p_TuNgay), '') AS DATE);
    DECLARE d2 DATE DEFAULT CAST(NULLIF(TRIM(p_DenNgay), '') AS DATE);
    SELECT g.NhomHang,
           IF(vn, n.TenNhom_V, IFNULL(NULLIF(n.TenNhom_E, ''), n.TenNhom_V)) AS TenNhom,
           i.MaHang,
           IF(vn, g.TenHang_V, IFNULL(NULLIF(g.TenHang_E, ''), g.TenHang_V)) AS TenHang,
           g.DVT,
           SUM(IFNULL(i.SoLuong, 0)) AS SoLuong,
           CAST(IF(SUM(IFNULL(i.SoLuong, 0)) <> 0,
                   SUM(IFNULL(i.ThanhTien, 0)) / SUM(IFNULL(i.SoLuong, 0)), 0) AS DECIMAL(18,4)) AS DonGia,
           SUM(IFNULL(i.ThanhTien, 0)) AS ThanhTien
    FROM S03T_PhieuTraHangNCC_ITEM i
    JOIN S03T_PhieuTraHangNCC_INFO h ON h.ID1 = i.ID1
    LEFT JOIN S00T_HangHoa g ON g.MaHang = i.MaHang
    LEFT JOIN S00T_NhomHang n ON n.MaNhom = g.NhomHang
    WHERE IFNULL(h.Huy, 0) = 0 AND IFNULL(i.Huy, 0) = 0
      AND (d1 IS NULL OR h.NgayHT >= d1)
      AND (d2 IS NULL OR h.NgayHT < d2 + INTERVAL 1 DAY)
      AND (IFNULL(p_MaKH, '') = '' OR h.MaKH = p_MaKH)
      AND (IFNULL(p_MaKho, '') = '' OR IFNULL(i.MaKho, h.MaKho) = p_MaKho)
      AND (IFNULL(p_MaHang, '') = '' OR i.MaHang = p_MaHang)
    GROUP BY i.MaHang, g.NhomHang, n.TenNhom_V, n.TenNhom_E, g.TenHang_V, g.TenHang_E, g.DVT
    ORDER BY g.NhomHang, i.MaHang;
END $$

-- Purchase orders made in the period, per order and item: ordered (SLDat, TienDat), invoiced so
-- far against the order (purchase invoices whose DonDatHang is the order's ID1: SLThucHien,
-- TienThucHien) and still to invoice (SLHThanh, TienHThanh = ordered - invoiced). MaDDH is the
-- order number (ID2); @MaDDH matches it or the ID1.
DROP PROCEDURE IF EXISTS S10S_BC_TinhHinhTH_DonHangMua $$
CREATE PROCEDURE S10S_BC_TinhHinhTH_DonHangMua(p_TuNgay VARCHAR(500), p_DenNgay VARCHAR(500),
    p_MaKH VARCHAR(500), p_MaDDH VARCHAR(500), p_MaHang VARCHAR(500), p_lang VARCHAR(500))
BEGIN
    DECLARE vn TINYINT(1) DEFAULT IFNULL(p_lang, '') IN ('', 'v', 'vi');
    DECLARE d1 DATE DEFAULT CAST(NULLIF(TRIM(p_TuNgay), '') AS DATE);
    DECLARE d2 DATE DEFAULT CAST(NULLIF(TRIM(p_DenNgay), '') AS DATE);
    SELECT x.ID1, x.MaDDH, x.TenDDH, x.NgayLap, x.NgayGiao, x.MaKH,
           IF(vn, kh.TenKH_V, IFNULL(NULLIF(kh.TenKH_E, ''), kh.TenKH_V)) AS TenKH,
           x.MaHang,
           IF(vn, g.TenHang_V, IFNULL(NULLIF(g.TenHang_E, ''), g.TenHang_V)) AS TenHang,
           g.DVT,
           x.SLDat, x.TienDat,
           IFNULL(th.SL, 0) AS SLThucHien, IFNULL(th.Tien, 0) AS TienThucHien,
           x.SLDat - IFNULL(th.SL, 0) AS SLHThanh, x.TienDat - IFNULL(th.Tien, 0) AS TienHThanh
    FROM (
        SELECT h.ID1, h.ID2 AS MaDDH, IFNULL(NULLIF(h.TenHD, ''), h.ID2) AS TenDDH, h.NgayLap,
               h.NgayGiao, h.MaKH, i.MaHang,
               SUM(IFNULL(i.SoLuong, 0)) AS SLDat, SUM(IFNULL(i.ThanhTien, 0)) AS TienDat
        FROM S03T_DonDatHangMua_ITEM i
        JOIN S03T_DonDatHangMua_INFO h ON h.ID1 = i.ID1
        WHERE IFNULL(h.Huy, 0) = 0 AND IFNULL(i.Huy, 0) = 0
          AND (d1 IS NULL OR h.NgayLap >= d1)
          AND (d2 IS NULL OR h.NgayLap < d2 + INTERVAL 1 DAY)
          AND (IFNULL(p_MaKH, '') = '' OR h.MaKH = p_MaKH)
          AND (IFNULL(p_MaDDH, '') = '' OR h.ID1 = p_MaDDH OR h.ID2 LIKE CONCAT('%', p_MaDDH, '%'))
          AND (IFNULL(p_MaHang, '') = '' OR i.MaHang = p_MaHang)
        GROUP BY h.ID1, h.ID2, h.TenHD, h.NgayLap, h.NgayGiao, h.MaKH, i.MaHang
    ) x
    LEFT JOIN (
        SELECT h.DonDatHang, i.MaHang, SUM(IFNULL(i.SoLuong, 0)) AS SL, SUM(IFNULL(i.ThanhTien, 0)) AS Tien
        FROM S03T_HoaDonMua_ITEM i
        JOIN S03T_HoaDonMua_INFO h ON h.ID1 = i.ID1
        WHERE IFNULL(h.Huy, 0) = 0 AND IFNULL(i.Huy, 0) = 0 AND IFNULL(h.DonDatHang, '') <> ''
        GROUP BY h.DonDatHang, i.MaHang
    ) th ON th.DonDatHang = x.ID1 AND th.MaHang = x.MaHang
    LEFT JOIN S00T_KhachHang kh ON kh.MaKH = x.MaKH
    LEFT JOIN S00T_HangHoa g ON g.MaHang = x.MaHang
    ORDER BY x.NgayLap, x.MaDDH, x.MaHang;
END $$

-- ---------------------------------------------------------------------------------------------
-- Receivables (S10F_BC_CongNoPhaiThuChoKH, _TheoNhomKH, _TheoChungTu, _ChiTiet)
-- ---------------------------------------------------------------------------------------------

DROP PROCEDURE IF EXISTS S10S_BC_CongNoPhaiThuChoKH $$
CREATE PROCEDURE S10S_BC_CongNoPhaiThuChoKH(p_TuNgay VARCHAR(500), p_DenNgay VARCHAR(500),
    p_MaKH VARCHAR(500), p_lang VARCHAR(500))
BEGIN
    CALL S10S_CongNo_TongHop('PhaiThu', p_TuNgay, p_DenNgay, p_MaKH, NULL, p_lang);
END $$

DROP PROCEDURE IF EXISTS S10S_BC_CongNoPhaiThuTheoNhomKH $$
CREATE PROCEDURE S10S_BC_CongNoPhaiThuTheoNhomKH(p_TuNgay VARCHAR(500), p_DenNgay VARCHAR(500),
    p_MaKH VARCHAR(500), p_NhomKH VARCHAR(500), p_lang VARCHAR(500))
BEGIN
    CALL S10S_CongNo_TongHop('PhaiThu', p_TuNgay, p_DenNgay, p_MaKH, p_NhomKH, p_lang);
END $$

DROP PROCEDURE IF EXISTS S10S_BC_CongNoPhaiThuChiTiet $$
CREATE PROCEDURE S10S_BC_CongNoPhaiThuChiTiet(p_TuNgay VARCHAR(500), p_DenNgay VARCHAR(500),
    p_MaKH VARCHAR(500), p_lang VARCHAR(500))
BEGIN
    CALL S10S_CongNo_ChiTiet('PhaiThu', p_TuNgay, p_DenNgay, p_MaKH, p_lang);
END $$

-- Per document (opening debts 'CongNoDK', sale bills 'HDBH') dated in the period: amount owed
-- (TienHD), settled by receipt lines up to the end of the period (TienTT) and remaining (TienCL).
-- @HienthiHDdaTT 0: only documents fully settled (TienCL <= 0), as the screen's label says;
-- 1: all. @SoPhieuNhap matches the document no., @SoHoaDon the invoice no. @TypeBC 0 grid/export,
-- 1 print (same columns).
DROP PROCEDURE IF EXISTS S10S_BC_CongNoPhaiThu_TheoChungTu $$
CREATE PROCEDURE S10S_BC_CongNoPhaiThu_TheoChungTu(p_TuNgay VARCHAR(500), p_DenNgay VARCHAR(500),
    p_MaKH VARCHAR(500), p_SoPhieuNhap VARCHAR(500), p_SoHoaDon VARCHAR(500), p_HienthiHDdaTT INT,
    p_TypeBC INT, p_lang VARCHAR(500))
BEGIN
    CALL S10S_CongNo_TheoChungTu('PhaiThu', p_TuNgay, p_DenNgay, p_MaKH, p_SoPhieuNhap, p_SoHoaDon,
                                 p_HienthiHDdaTT, p_lang);
END $$

-- Shared body of the two per-document debt reports (not called by the program itself).
DROP PROCEDURE IF EXISTS S10S_CongNo_TheoChungTu $$
CREATE PROCEDURE S10S_CongNo_TheoChungTu(p_Loai VARCHAR(20), p_TuNgay VARCHAR(500),
    p_DenNgay VARCHAR(500), p_MaKH VARCHAR(500), p_SoPhieuNhap VARCHAR(500),
    p_SoHoaDon VARCHAR(500), p_HienthiHDdaTT INT, p_lang VARCHAR(500))
BEGIN
    DECLARE vn TINYINT(1) DEFAULT IFNULL(p_lang, '') IN ('', 'v', 'vi');
    DECLARE dTu DATETIME DEFAULT IFNULL(CAST(NULLIF(TRIM(p_TuNgay), '') AS DATE), '1900-01-01');
    DECLARE dDen DATETIME DEFAULT IFNULL(CAST(NULLIF(TRIM(p_DenNgay), '') AS DATE), '9998-12-31') + INTERVAL 1 DAY;
    DECLARE thuChi VARCHAR(10) DEFAULT IF(p_Loai = 'PhaiThu', 'Thu', 'Chi');

    SELECT d.MaKH,
           IF(vn, kh.TenKH_V, IFNULL(NULLIF(kh.TenKH_E, ''), kh.TenKH_V)) AS TenKH,
           d.ID1, d.LoaiCT,
           CASE d.LoaiCT WHEN 'CongNoDK' THEN IF(vn, 'Công nợ đầu kỳ', 'Opening debt')
                         WHEN 'HDBH' THEN IF(vn, 'Hóa đơn bán hàng', 'Sales invoice')
                         ELSE IF(vn, 'Hóa đơn mua hàng', 'Purchase invoice') END AS TenLoaiCT,
           d.SoPhieuNhap, d.NgayHT, d.SoHoaDon, d.NgayHoaDon, d.DienGiai,
           d.TongTien, d.TienHD,
           IFNULL(tt.DaTra, 0) AS TienTT,
           d.TienHD - IFNULL(tt.DaTra, 0) AS TienCL
    FROM (
        SELECT c.MaKH, c.MaCT AS ID1, 'CongNoDK' AS LoaiCT, c.MaCT AS SoPhieuNhap,
               c.NgayNhap AS NgayHT, c.MaCT AS SoHoaDon, c.NgayNhap AS NgayHoaDon, c.MoTa AS DienGiai,
               IFNULL(c.SoTien, 0) AS TongTien, IFNULL(c.SoTien, 0) AS TienHD
        FROM S00T_DKCongNoCT c
        WHERE c.LoaiCN = p_Loai
        UNION ALL
        SELECT h.MaKH, h.ID1, 'HDBH', h.ID2, h.NgayHT, h.ID2, h.NgayHT, h.GhiChu,
               IFNULL(h.TongTien, 0), IFNULL(h.TongTien, 0) - IFNULL(h.TamUng, 0)
        FROM S04T_HOADONBAN_INFO h
        WHERE p_Loai = 'PhaiThu' AND IFNULL(h.Huy, 0) = 0
          AND IFNULL(h.TongTien, 0) - IFNULL(h.TamUng, 0) <> 0
        UNION ALL
        SELECT h.MaKH, h.ID1, 'HDMH', h.ID2, h.NgayHT, h.SoHoaDon, h.NgayHoaDon, h.GhiChu,
               IFNULL(h.TongTien, 0),
               CAST(IFNULL(h.TongTien, 0) - IFNULL((
                   SELECT SUM(IFNULL(ri.ThanhTien, 0)
                              * IF(IFNULL(rh.TienHang, 0) <> 0, IFNULL(rh.TongTien, 0) / rh.TienHang, 1))
                   FROM S03T_PhieuTraHangNCC_ITEM ri
                   JOIN S03T_PhieuTraHangNCC_INFO rh ON rh.ID1 = ri.ID1
                   WHERE ri.MaHDMua = h.ID1 AND IFNULL(ri.Huy, 0) = 0 AND IFNULL(rh.Huy, 0) = 0
                     AND rh.NgayHT < dDen), 0) AS DECIMAL(18,4))
        FROM S03T_HoaDonMua_INFO h
        WHERE p_Loai = 'PhaiTra' AND IFNULL(h.Huy, 0) = 0
    ) d
    LEFT JOIN (
        SELECT i.LoaiCT, i.MaHD, SUM(IFNULL(i.TienTT, 0)) AS DaTra
        FROM S05T_ThuChiTien_CN i
        JOIN S05T_ThuChiTien t ON t.ID1 = i.ID1
        WHERE i.ThuChi = thuChi AND IFNULL(i.Huy, 0) = 0 AND IFNULL(t.Huy, 0) = 0 AND t.NgayHT < dDen
        GROUP BY i.LoaiCT, i.MaHD
    ) tt ON tt.MaHD = d.ID1 AND IFNULL(tt.LoaiCT, '') = d.LoaiCT
    LEFT JOIN S00T_KhachHang kh ON kh.MaKH = d.MaKH
    WHERE d.NgayHT >= dTu AND d.NgayHT < dDen
      AND (IFNULL(p_MaKH, '') = '' OR d.MaKH = p_MaKH)
      AND (IFNULL(p_SoPhieuNhap, '') = '' OR d.ID1 = p_SoPhieuNhap
           OR d.SoPhieuNhap LIKE CONCAT('%', p_SoPhieuNhap, '%'))
      AND (IFNULL(p_SoHoaDon, '') = '' OR d.SoHoaDon LIKE CONCAT('%', p_SoHoaDon, '%'))
      AND (IFNULL(p_HienthiHDdaTT, 0) = 1 OR d.TienHD - IFNULL(tt.DaTra, 0) <= 0)
    ORDER BY d.MaKH, d.NgayHT, d.SoPhieuNhap;
END $$

-- ---------------------------------------------------------------------------------------------
-- Payables (S10F_BC_CongNoPhaiTraChoNCC, _ChiTiet, _TheoChungTu, _TheoNhomNCC)
-- ---------------------------------------------------------------------------------------------

DROP PROCEDURE IF EXISTS S10S_BC_CongNoPhaiTraChoNCC $$
CREATE PROCEDURE S10S_BC_CongNoPhaiTraChoNCC(p_TuNgay VARCHAR(500), p_DenNgay VARCHAR(500),
    p_MaKH VARCHAR(500), p_lang VARCHAR(500))
BEGIN
    CALL S10S_CongNo_TongHop('PhaiTra', p_TuNgay, p_DenNgay, p_MaKH, NULL, p_lang);
END $$

DROP PROCEDURE IF EXISTS S10S_BC_CongNoPhaiTraTheoNhomNCC $$
CREATE PROCEDURE S10S_BC_CongNoPhaiTraTheoNhomNCC(p_TuNgay VARCHAR(500), p_DenNgay VARCHAR(500),
    p_MaKH VARCHAR(500), p_NhomKH VARCHAR(500), p_lang VARCHAR(500))
BEGIN
    CALL S10S_CongNo_TongHop('PhaiTra', p_TuNgay, p_DenNgay, p_MaKH, p_NhomKH, p_lang);
END $$

DROP PROCEDURE IF EXISTS S10S_BC_CongNoPhaiTraChiTiet $$
CREATE PROCEDURE S10S_BC_CongNoPhaiTraChiTiet(p_TuNgay VARCHAR(500), p_DenNgay VARCHAR(500),
    p_MaKH VARCHAR(500), p_lang VARCHAR(500))
BEGIN
    CALL S10S_CongNo_ChiTiet('PhaiTra', p_TuNgay, p_DenNgay, p_MaKH, p_lang);
END $$

-- Per purchase invoice / opening payable dated in the period, as the receivable twin; the invoice
-- amount owed is TongTien less the returns naming it. Parameter order as its caller (@lang before
-- @TypeBC).
DROP PROCEDURE IF EXISTS S10S_BC_CongNoPhaiTra_TheoChungTu $$
CREATE PROCEDURE S10S_BC_CongNoPhaiTra_TheoChungTu(p_TuNgay VARCHAR(500), p_DenNgay VARCHAR(500),
    p_MaKH VARCHAR(500), p_SoPhieuNhap VARCHAR(500), p_SoHoaDon VARCHAR(500), p_HienthiHDdaTT INT,
    p_lang VARCHAR(500), p_TypeBC INT)
BEGIN
    CALL S10S_CongNo_TheoChungTu('PhaiTra', p_TuNgay, p_DenNgay, p_MaKH, p_SoPhieuNhap, p_SoHoaDon,
                                 p_HienthiHDdaTT, p_lang);
END $$

-- ---------------------------------------------------------------------------------------------
-- Stock reports (S10F_BC_NhapXuatTon through BillBaoCao, S10F_BC_TonKho, _TheKho,
-- _SoChiTietHangHoa)
-- ---------------------------------------------------------------------------------------------

-- Stock in/out/balance per item over the warehouse(s) chosen: opening (SLDK, TienDK), receipts
-- (SLNhap, TienNhap: opening-stock entries, stock receipts, purchases, transfers in), issues
-- (SLXuat, TienXuat: stock and recipe issues, returns to suppliers, goods sold, transfers out),
-- stock-count adjustments apart (SLNhapKK / SLXuatKK: receipts NHH and issues XHH made from a
-- count) and closing (SLTon, TienTon). @CoCK 0 leaves transfer vouchers out (1 or NULL: in).
-- Items with nothing to show are left out. Called through BillBaoCao.S10S_BC_NhapXuatTon.
DROP PROCEDURE IF EXISTS S10S_BC_NhapXuatTon $$
CREATE PROCEDURE S10S_BC_NhapXuatTon(p_MaKho VARCHAR(500), p_MaHang VARCHAR(500), p_CoCK INT,
    p_TuNgay VARCHAR(500), p_DenNgay VARCHAR(500), p_lang VARCHAR(500))
BEGIN
    DECLARE vn TINYINT(1) DEFAULT IFNULL(p_lang, '') IN ('', 'v', 'vi');
    DECLARE dTu DATETIME DEFAULT IFNULL(CAST(NULLIF(TRIM(p_TuNgay), '') AS DATE), '1900-01-01');
    DECLARE dDen DATETIME DEFAULT IFNULL(CAST(NULLIF(TRIM(p_DenNgay), '') AS DATE), '9998-12-31') + INTERVAL 1 DAY;

    CALL S10S_Kho_TaoPhatSinh(dDen, p_MaKho, p_MaHang, IFNULL(p_CoCK, 1), p_lang);

    SELECT g.NhomHang,
           IF(vn, n.TenNhom_V, IFNULL(NULLIF(n.TenNhom_E, ''), n.TenNhom_V)) AS TenNhom,
           s.MaHang,
           IF(vn, g.TenHang_V, IFNULL(NULLIF(g.TenHang_E, ''), g.TenHang_V)) AS TenHang,
           g.DVT,
           s.SLDK, s.TienDK, s.SLNhap, s.TienNhap, s.SLXuat, s.TienXuat,
           s.SLNhapKK, s.TienNhapKK, s.SLXuatKK, s.TienXuatKK,
           s.SLDK + s.SLNhap + s.SLNhapKK - s.SLXuat - s.SLXuatKK AS SLTon,
           s.TienDK + s.TienNhap + s.TienNhapKK - s.TienXuat - s.TienXuatKK AS TienTon
    FROM (
        SELECT t.MaHang,
               SUM(IF(t.Ngay < dTu, t.SLNhap - t.SLXuat, 0)) AS SLDK,
               SUM(IF(t.Ngay < dTu, t.TienNhap - t.TienXuat, 0)) AS TienDK,
               SUM(IF(t.Ngay >= dTu AND t.KK = 0, t.SLNhap, 0)) AS SLNhap,
               SUM(IF(t.Ngay >= dTu AND t.KK = 0, t.TienNhap, 0)) AS TienNhap,
               SUM(IF(t.Ngay >= dTu AND t.KK = 0, t.SLXuat, 0)) AS SLXuat,
               SUM(IF(t.Ngay >= dTu AND t.KK = 0, t.TienXuat, 0)) AS TienXuat,
               SUM(IF(t.Ngay >= dTu AND t.KK = 1, t.SLNhap, 0)) AS SLNhapKK,
               SUM(IF(t.Ngay >= dTu AND t.KK = 1, t.TienNhap, 0)) AS TienNhapKK,
               SUM(IF(t.Ngay >= dTu AND t.KK = 1, t.SLXuat, 0)) AS SLXuatKK,
               SUM(IF(t.Ngay >= dTu AND t.KK = 1, t.TienXuat, 0)) AS TienXuatKK
        FROM tmp_S10_Kho t
        GROUP BY t.MaHang
    ) s
    LEFT JOIN S00T_HangHoa g ON g.MaHang = s.MaHang
    LEFT JOIN S00T_NhomHang n ON n.MaNhom = g.NhomHang
    WHERE s.SLDK <> 0 OR s.TienDK <> 0 OR s.SLNhap <> 0 OR s.SLXuat <> 0 OR s.SLNhapKK <> 0
       OR s.SLXuatKK <> 0 OR s.TienNhap <> 0 OR s.TienXuat <> 0
    ORDER BY g.NhomHang, g.STTu, s.MaHang;

    DROP TEMPORARY TABLE IF EXISTS tmp_S10_Kho;
END $$

-- Stock on hand at the end of @DenNgay per warehouse and item, with its value (values of the
-- movements as recorded) and average cost GiaTB = TienTon / SLTon. KiemKe (tick), SLKiemKho
-- (counted, starts at the book quantity) and SLChenhLech (counted - book) are for the count made
-- on the screen.
DROP PROCEDURE IF EXISTS S10S_BC_TonKho $$
CREATE PROCEDURE S10S_BC_TonKho(p_DenNgay VARCHAR(500), p_MaKho VARCHAR(500),
    p_MaHang VARCHAR(500), p_lang VARCHAR(500))
BEGIN
    DECLARE vn TINYINT(1) DEFAULT IFNULL(p_lang, '') IN ('', 'v', 'vi');
    DECLARE dDen DATETIME DEFAULT IFNULL(CAST(NULLIF(TRIM(p_DenNgay), '') AS DATE), CURDATE()) + INTERVAL 1 DAY;

    CALL S10S_Kho_TaoPhatSinh(dDen, p_MaKho, p_MaHang, 1, p_lang);

    DROP TEMPORARY TABLE IF EXISTS tmp_S10_TonKho;
    CREATE TEMPORARY TABLE tmp_S10_TonKho (
        MaKho       varchar(50)   NOT NULL DEFAULT '',
        MaHang      varchar(50)   NOT NULL,
        SLTon       decimal(18,4) NOT NULL DEFAULT 0,
        GiaTB       decimal(18,4) NOT NULL DEFAULT 0,
        TienTon     decimal(18,4) NOT NULL DEFAULT 0,
        KiemKe      tinyint(1)    NOT NULL DEFAULT 0,
        SLKiemKho   decimal(18,4) NOT NULL DEFAULT 0,
        SLChenhLech decimal(18,4) NOT NULL DEFAULT 0,
        PRIMARY KEY (MaKho, MaHang)
    );
    INSERT INTO tmp_S10_TonKho (MaKho, MaHang, SLTon, TienTon)
    SELECT IFNULL(t.MaKho, ''), t.MaHang, SUM(t.SLNhap - t.SLXuat), SUM(t.TienNhap - t.TienXuat)
    FROM tmp_S10_Kho t
    GROUP BY IFNULL(t.MaKho, ''), t.MaHang;
    DELETE FROM tmp_S10_TonKho WHERE SLTon = 0 AND TienTon = 0;
    UPDATE tmp_S10_TonKho
    SET GiaTB = IF(SLTon <> 0, TienTon / SLTon, 0), SLKiemKho = SLTon, SLChenhLech = 0;

    SELECT t.MaKho,
           IF(vn, k.TenKho_V, IFNULL(NULLIF(k.TenKho_E, ''), k.TenKho_V)) AS TenKho,
           g.NhomHang,
           IF(vn, n.TenNhom_V, IFNULL(NULLIF(n.TenNhom_E, ''), n.TenNhom_V)) AS TenNhom,
           t.MaHang,
           IF(vn, g.TenHang_V, IFNULL(NULLIF(g.TenHang_E, ''), g.TenHang_V)) AS TenHang,
           g.DVT, t.SLTon, t.GiaTB, t.TienTon, t.KiemKe, t.SLKiemKho, t.SLChenhLech
    FROM tmp_S10_TonKho t
    LEFT JOIN S00T_DMKho k ON k.MaKho = t.MaKho
    LEFT JOIN S00T_HangHoa g ON g.MaHang = t.MaHang
    LEFT JOIN S00T_NhomHang n ON n.MaNhom = g.NhomHang
    ORDER BY t.MaKho, g.NhomHang, g.STTu, t.MaHang;

    DROP TEMPORARY TABLE IF EXISTS tmp_S10_TonKho;
    DROP TEMPORARY TABLE IF EXISTS tmp_S10_Kho;
END $$

-- Stock card of an item (in a warehouse, or all): the period's movements in date order with the
-- running quantity SLTon, which starts from the quantity on hand before @TuNgay (the screen shows
-- that opening from dbo.S10F_TinhSLTonKho_DK). ID1 + LoaiCT open the voucher (BillDrilldown).
DROP PROCEDURE IF EXISTS S10S_BC_TheKho $$
CREATE PROCEDURE S10S_BC_TheKho(p_TuNgay VARCHAR(500), p_DenNgay VARCHAR(500),
    p_MaHang VARCHAR(500), p_MaKho VARCHAR(500), p_lang VARCHAR(500))
BEGIN
    DECLARE vn TINYINT(1) DEFAULT IFNULL(p_lang, '') IN ('', 'v', 'vi');
    DECLARE dTu DATETIME DEFAULT IFNULL(CAST(NULLIF(TRIM(p_TuNgay), '') AS DATE), '1900-01-01');
    DECLARE dDen DATETIME DEFAULT IFNULL(CAST(NULLIF(TRIM(p_DenNgay), '') AS DATE), '9998-12-31') + INTERVAL 1 DAY;
    DECLARE tonDK DECIMAL(18,4) DEFAULT 0;

    CALL S10S_Kho_TaoPhatSinh(dDen, p_MaKho, p_MaHang, 1, p_lang);
    SET tonDK = IFNULL((SELECT SUM(SLNhap - SLXuat) FROM tmp_S10_Kho WHERE Ngay < dTu), 0);

    SELECT t.ID1, t.LoaiCT, t.SoCT, t.Ngay AS NgayHT, t.DienGiai, t.MaKH,
           IF(vn, kh.TenKH_V, IFNULL(NULLIF(kh.TenKH_E, ''), kh.TenKH_V)) AS TenKH,
           t.MaKho,
           IF(vn, k.TenKho_V, IFNULL(NULLIF(k.TenKho_E, ''), k.TenKho_V)) AS TenKho,
           t.MaHang, t.SLNhap, t.SLXuat,
           tonDK + SUM(t.SLNhap - t.SLXuat) OVER (ORDER BY t.STT) AS SLTon
    FROM tmp_S10_Kho t
    LEFT JOIN S00T_KhachHang kh ON kh.MaKH = t.MaKH
    LEFT JOIN S00T_DMKho k ON k.MaKho = t.MaKho
    WHERE t.Ngay >= dTu
    ORDER BY t.STT;

    DROP TEMPORARY TABLE IF EXISTS tmp_S10_Kho;
END $$

-- Item ledger: for each item, an opening row (LoaiCT 'DauKy': SLDK, TienDK, and SLTon/TienTon =
-- the opening) followed by the period's movements in date order with the running quantity and
-- value (SLTon, TienTon). Items with no opening and no movement are left out.
DROP PROCEDURE IF EXISTS S10S_BC_SoChiTietHangHoa $$
CREATE PROCEDURE S10S_BC_SoChiTietHangHoa(p_TuNgay VARCHAR(500), p_DenNgay VARCHAR(500),
    p_MaKho VARCHAR(500), p_MaHang VARCHAR(500), p_lang VARCHAR(500))
BEGIN
    DECLARE vn TINYINT(1) DEFAULT IFNULL(p_lang, '') IN ('', 'v', 'vi');
    DECLARE dTu DATETIME DEFAULT IFNULL(CAST(NULLIF(TRIM(p_TuNgay), '') AS DATE), '1900-01-01');
    DECLARE dDen DATETIME DEFAULT IFNULL(CAST(NULLIF(TRIM(p_DenNgay), '') AS DATE), '9998-12-31') + INTERVAL 1 DAY;

    CALL S10S_Kho_TaoPhatSinh(dDen, p_MaKho, p_MaHang, 1, p_lang);

    SELECT r.MaHang,
           IF(vn, g.TenHang_V, IFNULL(NULLIF(g.TenHang_E, ''), g.TenHang_V)) AS TenHang,
           g.DVT, r.ID1, r.LoaiCT, r.SoCT, r.NgayHT, r.DienGiai, r.MaKho,
           IF(vn, k.TenKho_V, IFNULL(NULLIF(k.TenKho_E, ''), k.TenKho_V)) AS TenKho,
           CAST(IF(r.SLNhap <> 0, r.TienNhap / r.SLNhap, IF(r.SLXuat <> 0, r.TienXuat / r.SLXuat, 0))
                AS DECIMAL(18,4)) AS DonGia,
           r.SLDK, r.TienDK, r.SLNhap, r.TienNhap, r.SLXuat, r.TienXuat,
           SUM(r.SLDK + r.SLNhap - r.SLXuat) OVER (PARTITION BY r.MaHang ORDER BY r.Kieu, r.STT) AS SLTon,
           SUM(r.TienDK + r.TienNhap - r.TienXuat) OVER (PARTITION BY r.MaHang ORDER BY r.Kieu, r.STT) AS TienTon
    FROM (
        SELECT t.MaHang, 0 AS Kieu, 0 AS STT, NULL AS ID1, 'DauKy' AS LoaiCT, NULL AS SoCT,
               dTu AS NgayHT, IF(vn, 'Tồn đầu kỳ', 'Opening balance') AS DienGiai,
               IF(IFNULL(p_MaKho, '') = '', NULL, p_MaKho) AS MaKho,
               SUM(IF(t.Ngay < dTu, t.SLNhap - t.SLXuat, 0)) AS SLDK,
               SUM(IF(t.Ngay < dTu, t.TienNhap - t.TienXuat, 0)) AS TienDK,
               0 AS SLNhap, 0 AS TienNhap, 0 AS SLXuat, 0 AS TienXuat
        FROM tmp_S10_Kho t
        GROUP BY t.MaHang
        UNION ALL
        SELECT t.MaHang, 1, t.STT, t.ID1, t.LoaiCT, t.SoCT, t.Ngay, t.DienGiai, t.MaKho,
               0, 0, t.SLNhap, t.TienNhap, t.SLXuat, t.TienXuat
        FROM tmp_S10_Kho t
        WHERE t.Ngay >= dTu
    ) r
    LEFT JOIN S00T_HangHoa g ON g.MaHang = r.MaHang
    LEFT JOIN S00T_DMKho k ON k.MaKho = r.MaKho
    ORDER BY g.NhomHang, g.STTu, r.MaHang, r.Kieu, r.STT;

    DROP TEMPORARY TABLE IF EXISTS tmp_S10_Kho;
END $$

-- ---------------------------------------------------------------------------------------------
-- Cash and bank books (S10F_BC_SoQuyTienMat, _SoQuyTienNH, fund balances of S05F_QuanLyNganQuy)
-- and the company's expenses (S10F_BC_THChiPhiCuaDN)
-- ---------------------------------------------------------------------------------------------

-- Book of one fund (payment type @HinhThuc; '' = every cash fund for p_Loai 'TM', every bank
-- fund for 'NH'): receipts (PSNo) and payments (PSCo) not cancelled, fund transfers in and out
-- (LoaiCT 'NganQuy') and opening balances dated in the period (LoaiCT 'DKTien'), in date order,
-- with the running balance SoDu from the balance before @TuNgay (the screens show that opening from
-- dbo.S10F_TonTien_SoQuy).
DROP PROCEDURE IF EXISTS S10S_SoQuy $$
CREATE PROCEDURE S10S_SoQuy(p_Loai VARCHAR(10), p_TuNgay VARCHAR(500), p_DenNgay VARCHAR(500),
    p_HinhThuc VARCHAR(500), p_lang VARCHAR(500))
BEGIN
    DECLARE vn TINYINT(1) DEFAULT IFNULL(p_lang, '') IN ('', 'v', 'vi');
    DECLARE dTu DATETIME DEFAULT IFNULL(CAST(NULLIF(TRIM(p_TuNgay), '') AS DATE), '1900-01-01');
    DECLARE dDen DATETIME DEFAULT IFNULL(CAST(NULLIF(TRIM(p_DenNgay), '') AS DATE), '9998-12-31') + INTERVAL 1 DAY;
    DECLARE ht VARCHAR(500) DEFAULT IFNULL(p_HinhThuc, '');
    DECLARE du DECIMAL(18,4) DEFAULT 0;

    DROP TEMPORARY TABLE IF EXISTS tmp_S10_Quy;
    CREATE TEMPORARY TABLE tmp_S10_Quy (
        STT         bigint        NOT NULL AUTO_INCREMENT,
        ID1         varchar(50)   NULL,
        LoaiCT      varchar(20)   NULL,
        ThuChi      varchar(10)   NULL,
        HinhThuc    varchar(50)   NULL,
        NgayHT      datetime      NULL,
        NgayLap     datetime      NULL,
        SoCT        varchar(50)   NULL,
        MaKH        varchar(50)   NULL,
        NguoiNop    varchar(255)  NULL,
        DienGiai    varchar(1000) NULL,
        PSNo        decimal(18,4) NOT NULL DEFAULT 0,
        PSCo        decimal(18,4) NOT NULL DEFAULT 0,
        PRIMARY KEY (STT)
    );

    INSERT INTO tmp_S10_Quy (ID1, LoaiCT, ThuChi, HinhThuc, NgayHT, NgayLap, SoCT, MaKH, NguoiNop,
                             DienGiai, PSNo, PSCo)
    SELECT m.* FROM (
        SELECT CAST(d.ID AS CHAR) AS ID1, 'DKTien' AS LoaiCT, 'Thu' AS ThuChi, d.MaHTTToan AS HinhThuc,
               d.NgayNhap AS NgayHT, d.NgayNhap AS NgayLap, CAST(d.ID AS CHAR) AS SoCT, NULL AS MaKH,
               NULL AS NguoiNop, IFNULL(NULLIF(d.MoTa, ''), IF(vn, 'Số dư đầu kỳ', 'Opening balance')) AS DienGiai,
               IFNULL(d.GiaTri, 0) AS PSNo, 0 AS PSCo
        FROM S00T_DKTien d
        WHERE d.NgayNhap < dDen
        UNION ALL
        SELECT t.ID1, t.LoaiPhieu, t.ThuChi, t.HinhThuc, t.NgayHT, t.NgayLap, t.ID2,
               t.MaKH, t.NguoiNop, t.LyDo,
               IF(t.ThuChi = 'Thu', IFNULL(t.TongThanhToan, 0), 0),
               IF(t.ThuChi = 'Chi', IFNULL(t.TongThanhToan, 0), 0)
        FROM S05T_ThuChiTien t
        WHERE IFNULL(t.Huy, 0) = 0 AND t.NgayHT < dDen
        UNION ALL
        SELECT q.ID1, 'NganQuy', 'Thu', q.ChiDenNganQuy, q.NgayHT, q.NgayLap, q.ID2, q.MaNV, NULL,
               IFNULL(NULLIF(q.LyDo, ''), IF(vn, 'Chuyển ngân quỹ đến', 'Fund transfer in')),
               IFNULL(q.SoTienChi, 0), 0
        FROM S05T_QuanLyNganQuy q
        WHERE IFNULL(q.Huy, 0) = 0 AND q.NgayHT < dDen
        UNION ALL
        SELECT q.ID1, 'NganQuy', 'Chi', q.ChiTuNganQuy, q.NgayHT, q.NgayLap, q.ID2, q.MaNV, NULL,
               IFNULL(NULLIF(q.LyDo, ''), IF(vn, 'Chuyển ngân quỹ đi', 'Fund transfer out')),
               0, IFNULL(q.SoTienChi, 0)
        FROM S05T_QuanLyNganQuy q
        WHERE IFNULL(q.Huy, 0) = 0 AND q.NgayHT < dDen
    ) m
    LEFT JOIN S00T_HinhThucTT f ON f.Ma = m.HinhThuc
    WHERE IF(ht = '',
             IF(IFNULL(m.HinhThuc, '') = '' OR m.HinhThuc = 'TM' OR f.Loai = 'TM', 'TM', 'NH') = p_Loai,
             m.HinhThuc = ht)
    ORDER BY m.NgayHT, m.ThuChi DESC, m.SoCT;

    SET du = IFNULL((SELECT SUM(PSNo - PSCo) FROM tmp_S10_Quy WHERE NgayHT < dTu), 0);

    SELECT t.ID1, t.LoaiCT,
           CASE t.LoaiCT WHEN 'TTK' THEN IF(vn, 'Thu tiền khác', 'Other receipt')
                         WHEN 'TCN' THEN IF(vn, 'Thu công nợ', 'Debt collection')
                         WHEN 'TKH' THEN IF(vn, 'Thu tiền khách hàng', 'Receipt from partner')
                         WHEN 'CTK' THEN IF(vn, 'Chi tiền khác', 'Other payment')
                         WHEN 'CCN' THEN IF(vn, 'Chi trả công nợ', 'Debt payment')
                         WHEN 'CKH' THEN IF(vn, 'Chi tiền khách hàng', 'Payment to partner')
                         WHEN 'NganQuy' THEN IF(vn, 'Chuyển ngân quỹ', 'Fund transfer')
                         WHEN 'DKTien' THEN IF(vn, 'Số dư đầu kỳ', 'Opening balance')
                         ELSE t.LoaiCT END AS TenLoaiCT,
           t.ThuChi, t.HinhThuc, t.NgayHT, t.NgayLap, t.SoCT,
           IF(t.ThuChi = 'Thu', t.SoCT, NULL) AS SoPhieuThu,
           IF(t.ThuChi = 'Chi', t.SoCT, NULL) AS SoPhieuChi,
           t.MaKH,
           IF(vn, kh.TenKH_V, IFNULL(NULLIF(kh.TenKH_E, ''), kh.TenKH_V)) AS TenKH,
           t.NguoiNop, t.DienGiai, t.PSNo, t.PSCo,
           du + SUM(t.PSNo - t.PSCo) OVER (ORDER BY t.STT) AS SoDu
    FROM tmp_S10_Quy t
    LEFT JOIN S00T_KhachHang kh ON kh.MaKH = t.MaKH
    WHERE t.NgayHT >= dTu
    ORDER BY t.STT;

    DROP TEMPORARY TABLE IF EXISTS tmp_S10_Quy;
END $$

DROP PROCEDURE IF EXISTS S10S_SoQuyTienMat $$
CREATE PROCEDURE S10S_SoQuyTienMat(p_TuNgay VARCHAR(500), p_DenNgay VARCHAR(500),
    p_HinhThuc VARCHAR(500), p_lang VARCHAR(500))
BEGIN
    CALL S10S_SoQuy('TM', p_TuNgay, p_DenNgay, p_HinhThuc, p_lang);
END $$

DROP PROCEDURE IF EXISTS S10S_SoQuyTienNH $$
CREATE PROCEDURE S10S_SoQuyTienNH(p_TuNgay VARCHAR(500), p_DenNgay VARCHAR(500),
    p_HinhThuc VARCHAR(500), p_lang VARCHAR(500))
BEGIN
    CALL S10S_SoQuy('NH', p_TuNgay, p_DenNgay, p_HinhThuc, p_lang);
END $$

-- Expenses per expense code: the expense lines (S05T_ThuChiTien_TM) of payments not cancelled.
DROP PROCEDURE IF EXISTS S10S_BC_THChiPhiCuaDN $$
CREATE PROCEDURE S10S_BC_THChiPhiCuaDN(p_TuNgay VARCHAR(500), p_DenNgay VARCHAR(500),
    p_MaPhi VARCHAR(500), p_lang VARCHAR(500))
BEGIN
    DECLARE vn TINYINT(1) DEFAULT IFNULL(p_lang, '') IN ('', 'v', 'vi');
    DECLARE d1 DATE DEFAULT CAST(NULLIF(TRIM(p_TuNgay), '') AS DATE);
    DECLARE d2 DATE DEFAULT CAST(NULLIF(TRIM(p_DenNgay), '') AS DATE);
    SELECT i.MaPhi,
           IF(vn, p.TenPhi_V, IFNULL(NULLIF(p.TenPhi_E, ''), p.TenPhi_V)) AS TenPhi,
           SUM(IFNULL(i.TongTien, 0)) AS ThanhTien
    FROM S05T_ThuChiTien_TM i
    JOIN S05T_ThuChiTien t ON t.ID1 = i.ID1
    LEFT JOIN S00T_ChiPhi p ON p.MaPhi = i.MaPhi
    WHERE t.ThuChi = 'Chi' AND IFNULL(t.Huy, 0) = 0 AND IFNULL(i.Huy, 0) = 0
      AND (d1 IS NULL OR t.NgayHT >= d1)
      AND (d2 IS NULL OR t.NgayHT < d2 + INTERVAL 1 DAY)
      AND (IFNULL(p_MaPhi, '') = '' OR i.MaPhi = p_MaPhi)
    GROUP BY i.MaPhi, p.TenPhi_V, p.TenPhi_E
    ORDER BY i.MaPhi;
END $$

DELIMITER ;
