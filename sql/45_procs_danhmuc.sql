-- EvnoNor database: procedures of the catalogue screens S00F_BangGia (new price list) and
-- S02F_DoiMaDanhMuc (change the code of a catalogue entry), MariaDB dialect.
-- Parameters are the code's T-SQL names with "@" replaced by "p_". Re-runnable.

SET NAMES utf8mb4;

DELIMITER $$

-- New price list: its S00T_DMBangGia row and its price column of S00T_BangGia (named by MaBG,
-- prices 0). The column is added by ALTER TABLE, which commits on its own, so the header row is
-- taken back when the column cannot be added.
DROP PROCEDURE IF EXISTS S00S_Insert_DMBangGia $$
CREATE PROCEDURE S00S_Insert_DMBangGia(IN p_MaBG VARCHAR(50), IN p_TenBG_V VARCHAR(255), IN p_TenBG_E VARCHAR(255),
    IN p_STTu INT)
BEGIN
    IF IFNULL(TRIM(p_MaBG), '') = '' OR LOWER(p_MaBG) = 'mahang' THEN
        SIGNAL SQLSTATE '45000' SET MESSAGE_TEXT = 'Mã bảng giá không hợp lệ.';
    END IF;
    IF EXISTS (SELECT 1 FROM S00T_DMBangGia WHERE MaBG = p_MaBG)
       OR EXISTS (SELECT 1 FROM information_schema.COLUMNS
                  WHERE TABLE_SCHEMA = DATABASE() AND LOWER(TABLE_NAME) = 's00t_banggia' AND COLUMN_NAME = p_MaBG) THEN
        SIGNAL SQLSTATE '45000' SET MESSAGE_TEXT = 'Mã bảng giá đã có.';
    END IF;
    INSERT INTO S00T_DMBangGia (MaBG, TenBG_V, TenBG_E, STTu)
    VALUES (p_MaBG, p_TenBG_V, IFNULL(NULLIF(p_TenBG_E, ''), p_TenBG_V),
            IFNULL(p_STTu, (SELECT IFNULL(MAX(d.STTu), 0) + 1 FROM S00T_DMBangGia d)));
    BEGIN
        DECLARE EXIT HANDLER FOR SQLEXCEPTION
        BEGIN
            DELETE FROM S00T_DMBangGia WHERE MaBG = p_MaBG;
            RESIGNAL;
        END;
        SET @sql_S00S_BG = CONCAT('ALTER TABLE S00T_BangGia ADD COLUMN `', REPLACE(p_MaBG, '`', '``'),
                                  '` decimal(18,4) NULL DEFAULT 0');
        PREPARE st FROM @sql_S00S_BG;
        EXECUTE st;
        DEALLOCATE PREPARE st;
    END;
END $$

-- Entries of one catalogue (Code, Name), in use or not. p_Loai: HangHoa, KhachHang (customers,
-- suppliers and staff), NhomHang, NhomKH, BoPhan, Kho, KhuVuc, ChiPhi.
DROP PROCEDURE IF EXISTS S02S_GetCodeName_DanhMuc $$
CREATE PROCEDURE S02S_GetCodeName_DanhMuc(IN p_Loai VARCHAR(50), IN p_lang VARCHAR(500))
BEGIN
    DECLARE vV TINYINT DEFAULT IFNULL(p_lang, '') IN ('', 'v', 'vi');
    CASE p_Loai
        WHEN 'HangHoa' THEN
            SELECT MaHang AS Code, IF(vV, TenHang_V, IFNULL(NULLIF(TenHang_E, ''), TenHang_V)) AS Name
            FROM S00T_HangHoa ORDER BY MaHang;
        WHEN 'KhachHang' THEN
            SELECT MaKH AS Code, IF(vV, TenKH_V, IFNULL(NULLIF(TenKH_E, ''), TenKH_V)) AS Name
            FROM S00T_KhachHang ORDER BY MaKH;
        WHEN 'NhomHang' THEN
            SELECT MaNhom AS Code, IF(vV, TenNhom_V, IFNULL(NULLIF(TenNhom_E, ''), TenNhom_V)) AS Name
            FROM S00T_NhomHang ORDER BY MaNhom;
        WHEN 'NhomKH' THEN
            SELECT MaNhom AS Code, IF(vV, TenNhom_V, IFNULL(NULLIF(TenNhom_E, ''), TenNhom_V)) AS Name
            FROM S00T_NhomKH ORDER BY MaNhom;
        WHEN 'BoPhan' THEN
            SELECT MaBoPhan AS Code, IF(vV, TenBoPhan_V, IFNULL(NULLIF(TenBoPhan_E, ''), TenBoPhan_V)) AS Name
            FROM S00T_BoPhan ORDER BY MaBoPhan;
        WHEN 'Kho' THEN
            SELECT MaKho AS Code, IF(vV, TenKho_V, IFNULL(NULLIF(TenKho_E, ''), TenKho_V)) AS Name
            FROM S00T_DMKho ORDER BY MaKho;
        WHEN 'KhuVuc' THEN
            SELECT MaKV AS Code, IF(vV, TenKV_V, IFNULL(NULLIF(TenKV_E, ''), TenKV_V)) AS Name
            FROM S00T_KhuVuc ORDER BY MaKV;
        WHEN 'ChiPhi' THEN
            SELECT MaPhi AS Code, IF(vV, TenPhi_V, IFNULL(NULLIF(TenPhi_E, ''), TenPhi_V)) AS Name
            FROM S00T_ChiPhi ORDER BY MaPhi;
        ELSE
            SELECT '' AS Code, '' AS Name FROM DUAL WHERE 1 = 0;
    END CASE;
END $$

-- Change the code of one catalogue entry (p_Loai as above) from p_MaCu to p_MaMoi in its table and
-- in every table that holds it, in one transaction. A new code already in use is refused; a change
-- of letter case only is allowed.
DROP PROCEDURE IF EXISTS S02S_DoiMaDanhMuc $$
CREATE PROCEDURE S02S_DoiMaDanhMuc(IN p_Loai VARCHAR(50), IN p_MaCu VARCHAR(50), IN p_MaMoi VARCHAR(50))
BEGIN
    DECLARE vCu INT DEFAULT 0;
    DECLARE vMoi INT DEFAULT 0;
    DECLARE EXIT HANDLER FOR SQLEXCEPTION
    BEGIN
        ROLLBACK;
        RESIGNAL;
    END;
    IF IFNULL(TRIM(p_MaCu), '') = '' OR IFNULL(TRIM(p_MaMoi), '') = '' THEN
        SIGNAL SQLSTATE '45000' SET MESSAGE_TEXT = 'Chưa nhập mã cũ hoặc mã mới.';
    END IF;
    START TRANSACTION;
    CASE p_Loai
        WHEN 'HangHoa' THEN
            SELECT COUNT(*) INTO vCu FROM S00T_HangHoa WHERE MaHang = p_MaCu;
            SELECT COUNT(*) INTO vMoi FROM S00T_HangHoa WHERE MaHang = p_MaMoi;
        WHEN 'KhachHang' THEN
            SELECT COUNT(*) INTO vCu FROM S00T_KhachHang WHERE MaKH = p_MaCu;
            SELECT COUNT(*) INTO vMoi FROM S00T_KhachHang WHERE MaKH = p_MaMoi;
        WHEN 'NhomHang' THEN
            SELECT COUNT(*) INTO vCu FROM S00T_NhomHang WHERE MaNhom = p_MaCu;
            SELECT COUNT(*) INTO vMoi FROM S00T_NhomHang WHERE MaNhom = p_MaMoi;
        WHEN 'NhomKH' THEN
            SELECT COUNT(*) INTO vCu FROM S00T_NhomKH WHERE MaNhom = p_MaCu;
            SELECT COUNT(*) INTO vMoi FROM S00T_NhomKH WHERE MaNhom = p_MaMoi;
        WHEN 'BoPhan' THEN
            SELECT COUNT(*) INTO vCu FROM S00T_BoPhan WHERE MaBoPhan = p_MaCu;
            SELECT COUNT(*) INTO vMoi FROM S00T_BoPhan WHERE MaBoPhan = p_MaMoi;
        WHEN 'Kho' THEN
            SELECT COUNT(*) INTO vCu FROM S00T_DMKho WHERE MaKho = p_MaCu;
            SELECT COUNT(*) INTO vMoi FROM S00T_DMKho WHERE MaKho = p_MaMoi;
        WHEN 'KhuVuc' THEN
            SELECT COUNT(*) INTO vCu FROM S00T_KhuVuc WHERE MaKV = p_MaCu;
            SELECT COUNT(*) INTO vMoi FROM S00T_KhuVuc WHERE MaKV = p_MaMoi;
        WHEN 'ChiPhi' THEN
            SELECT COUNT(*) INTO vCu FROM S00T_ChiPhi WHERE MaPhi = p_MaCu;
            SELECT COUNT(*) INTO vMoi FROM S00T_ChiPhi WHERE MaPhi = p_MaMoi;
        ELSE
            SIGNAL SQLSTATE '45000' SET MESSAGE_TEXT = 'Danh mục không hợp lệ.';
    END CASE;
    IF vCu = 0 THEN
        SIGNAL SQLSTATE '45000' SET MESSAGE_TEXT = 'Mã cũ không có trong danh mục.';
    END IF;
    IF vMoi > 0 AND p_MaMoi <> p_MaCu THEN
        SIGNAL SQLSTATE '45000' SET MESSAGE_TEXT = 'Mã mới đã có trong danh mục.';
    END IF;

    CASE p_Loai
        WHEN 'HangHoa' THEN
            UPDATE S00T_HangHoa SET MaHang = p_MaMoi WHERE MaHang = p_MaCu;
            UPDATE S00T_HangHoa_Detail SET MaHang = p_MaMoi WHERE MaHang = p_MaCu;
            UPDATE S00T_HangHoa_DVT SET MaHang = p_MaMoi WHERE MaHang = p_MaCu;
            UPDATE S00T_HangHoa_MaBo SET MaHangCha = p_MaMoi WHERE MaHangCha = p_MaCu;
            UPDATE S00T_HangHoa_MaBo SET MaHang = p_MaMoi WHERE MaHang = p_MaCu;
            UPDATE S00T_HangHoa_GoiMonNhanh SET MaHang = p_MaMoi WHERE MaHang = p_MaCu;
            UPDATE S00T_HangHoa_GoiMonNhanh SET MaMon = p_MaMoi WHERE MaMon = p_MaCu;
            UPDATE S00T_DMGiaBan_Item SET MaHang = p_MaMoi WHERE MaHang = p_MaCu;
            UPDATE S00T_BangGia SET MaHang = p_MaMoi WHERE MaHang = p_MaCu;
            UPDATE S00T_DKTonKho SET MaHang = p_MaMoi WHERE MaHang = p_MaCu;
            UPDATE S01T_PhieuNXCKho_ITEM SET MaHang = p_MaMoi WHERE MaHang = p_MaCu;
            UPDATE S03T_DonDatHangMua_ITEM SET MaHang = p_MaMoi WHERE MaHang = p_MaCu;
            UPDATE S03T_HoaDonMua_ITEM SET MaHang = p_MaMoi WHERE MaHang = p_MaCu;
            UPDATE S03T_PhieuTraHangNCC_ITEM SET MaHang = p_MaMoi WHERE MaHang = p_MaCu;
            UPDATE S04T_HOADONBAN_ITEM_tmp SET MaHang = p_MaMoi WHERE MaHang = p_MaCu;
            UPDATE S04T_HOADONBAN_ITEM SET MaHang = p_MaMoi WHERE MaHang = p_MaCu;
            UPDATE S04T_PhieuTraHangKH_ITEM_tmp SET MaHang = p_MaMoi WHERE MaHang = p_MaCu;
            UPDATE S04T_PhieuTraHangKH_ITEM SET MaHang = p_MaMoi WHERE MaHang = p_MaCu;
            UPDATE S06T_DinhLuong SET MaMon = p_MaMoi WHERE MaMon = p_MaCu;
            UPDATE S06T_DinhLuong SET MaNVL = p_MaMoi WHERE MaNVL = p_MaCu;
            UPDATE S07T_KhuyenMai_MaHang SET MaHang = p_MaMoi WHERE MaHang = p_MaCu;
            UPDATE S07T_KhuyenMai_TangHang SET MaHang = p_MaMoi WHERE MaHang = p_MaCu;
        WHEN 'KhachHang' THEN
            UPDATE S00T_KhachHang SET MaKH = p_MaMoi WHERE MaKH = p_MaCu;
            UPDATE S00T_DKCongNoCT SET MaKH = p_MaMoi WHERE MaKH = p_MaCu;
            UPDATE S01T_PhieuNXCKho_INFO SET MaKH = p_MaMoi WHERE MaKH = p_MaCu;
            UPDATE S01T_PhieuNXCKho_INFO SET MaNV = p_MaMoi WHERE MaNV = p_MaCu;
            UPDATE S03T_DonDatHangMua_INFO SET MaKH = p_MaMoi WHERE MaKH = p_MaCu;
            UPDATE S03T_DonDatHangMua_INFO SET MaNVLap = p_MaMoi WHERE MaNVLap = p_MaCu;
            UPDATE S03T_HoaDonMua_INFO SET MaKH = p_MaMoi WHERE MaKH = p_MaCu;
            UPDATE S03T_HoaDonMua_INFO SET MaNVLap = p_MaMoi WHERE MaNVLap = p_MaCu;
            UPDATE S03T_PhieuTraHangNCC_INFO SET MaKH = p_MaMoi WHERE MaKH = p_MaCu;
            UPDATE S03T_PhieuTraHangNCC_INFO SET MaNVLap = p_MaMoi WHERE MaNVLap = p_MaCu;
            UPDATE S04T_HOADONBAN_INFO_tmp SET MaKH = p_MaMoi WHERE MaKH = p_MaCu;
            UPDATE S04T_HOADONBAN_INFO_tmp SET MaNVLap = p_MaMoi WHERE MaNVLap = p_MaCu;
            UPDATE S04T_HOADONBAN_INFO_tmp SET NVPVu = p_MaMoi WHERE NVPVu = p_MaCu;
            UPDATE S04T_HOADONBAN_INFO_tmp SET NVChonMon = p_MaMoi WHERE NVChonMon = p_MaCu;
            UPDATE S04T_HOADONBAN_INFO_tmp SET MaNVKD = p_MaMoi WHERE MaNVKD = p_MaCu;
            UPDATE S04T_HOADONBAN_INFO SET MaKH = p_MaMoi WHERE MaKH = p_MaCu;
            UPDATE S04T_HOADONBAN_INFO SET MaNVLap = p_MaMoi WHERE MaNVLap = p_MaCu;
            UPDATE S04T_HOADONBAN_INFO SET NVPVu = p_MaMoi WHERE NVPVu = p_MaCu;
            UPDATE S04T_HOADONBAN_INFO SET NVChonMon = p_MaMoi WHERE NVChonMon = p_MaCu;
            UPDATE S04T_HOADONBAN_INFO SET MaNVKD = p_MaMoi WHERE MaNVKD = p_MaCu;
            UPDATE S04T_PhieuTraHangKH_INFO_tmp SET MaKH = p_MaMoi WHERE MaKH = p_MaCu;
            UPDATE S04T_PhieuTraHangKH_INFO_tmp SET MaNVLap = p_MaMoi WHERE MaNVLap = p_MaCu;
            UPDATE S04T_PhieuTraHangKH_INFO_tmp SET NVPVu = p_MaMoi WHERE NVPVu = p_MaCu;
            UPDATE S04T_PhieuTraHangKH_INFO_tmp SET NVChonMon = p_MaMoi WHERE NVChonMon = p_MaCu;
            UPDATE S04T_PhieuTraHangKH_INFO SET MaKH = p_MaMoi WHERE MaKH = p_MaCu;
            UPDATE S04T_PhieuTraHangKH_INFO SET MaNVLap = p_MaMoi WHERE MaNVLap = p_MaCu;
            UPDATE S04T_PhieuTraHangKH_INFO SET NVPVu = p_MaMoi WHERE NVPVu = p_MaCu;
            UPDATE S04T_PhieuTraHangKH_INFO SET NVChonMon = p_MaMoi WHERE NVChonMon = p_MaCu;
            UPDATE S04T_DATPHONG SET MaKH = p_MaMoi WHERE MaKH = p_MaCu;
            UPDATE S05T_ThuChiTien SET MaKH = p_MaMoi WHERE MaKH = p_MaCu;
            UPDATE S05T_ThuChiTien SET MaNV = p_MaMoi WHERE MaNV = p_MaCu;
            UPDATE S05T_ThuChiTien_KH SET MaKH = p_MaMoi WHERE MaKH = p_MaCu;
            UPDATE S05T_QuanLyNganQuy SET MaNV = p_MaMoi WHERE MaNV = p_MaCu;
            UPDATE S07T_KhuyenMai SET MaNVLap = p_MaMoi WHERE MaNVLap = p_MaCu;
            UPDATE sys_User SET MaNV = p_MaMoi WHERE MaNV = p_MaCu;
        WHEN 'NhomHang' THEN
            UPDATE S00T_NhomHang SET MaNhom = p_MaMoi WHERE MaNhom = p_MaCu;
            UPDATE S00T_HangHoa SET NhomHang = p_MaMoi WHERE NhomHang = p_MaCu;
            UPDATE S07T_KhuyenMai SET NhomHang = p_MaMoi WHERE NhomHang = p_MaCu;
        WHEN 'NhomKH' THEN
            UPDATE S00T_NhomKH SET MaNhom = p_MaMoi WHERE MaNhom = p_MaCu;
            UPDATE S00T_KhachHang SET NhomKH = p_MaMoi WHERE NhomKH = p_MaCu;
        WHEN 'BoPhan' THEN
            UPDATE S00T_BoPhan SET MaBoPhan = p_MaMoi WHERE MaBoPhan = p_MaCu;
            UPDATE S00T_KhachHang SET MaBoPhan = p_MaMoi WHERE MaBoPhan = p_MaCu;
            UPDATE S05T_ThuChiTien_TM SET BoPhan = p_MaMoi WHERE BoPhan = p_MaCu;
            UPDATE S05T_KhauHaoTS SET BoPhan = p_MaMoi WHERE BoPhan = p_MaCu;
        WHEN 'Kho' THEN
            UPDATE S00T_DMKho SET MaKho = p_MaMoi WHERE MaKho = p_MaCu;
            UPDATE S00T_DKTonKho SET MaKho = p_MaMoi WHERE MaKho = p_MaCu;
            UPDATE S01T_PhieuNXCKho_INFO SET KhoNhap = p_MaMoi WHERE KhoNhap = p_MaCu;
            UPDATE S01T_PhieuNXCKho_INFO SET KhoXuat = p_MaMoi WHERE KhoXuat = p_MaCu;
            UPDATE S01T_PhieuNXCKho_ITEM SET MaKho = p_MaMoi WHERE MaKho = p_MaCu;
            UPDATE S03T_HoaDonMua_INFO SET MaKho = p_MaMoi WHERE MaKho = p_MaCu;
            UPDATE S03T_HoaDonMua_ITEM SET MaKho = p_MaMoi WHERE MaKho = p_MaCu;
            UPDATE S03T_PhieuTraHangNCC_INFO SET MaKho = p_MaMoi WHERE MaKho = p_MaCu;
            UPDATE S03T_PhieuTraHangNCC_ITEM SET MaKho = p_MaMoi WHERE MaKho = p_MaCu;
            UPDATE S04T_HOADONBAN_ITEM_tmp SET MaKho = p_MaMoi WHERE MaKho = p_MaCu;
            UPDATE S04T_HOADONBAN_ITEM SET MaKho = p_MaMoi WHERE MaKho = p_MaCu;
            UPDATE S04T_PhieuTraHangKH_ITEM_tmp SET MaKho = p_MaMoi WHERE MaKho = p_MaCu;
            UPDATE S04T_PhieuTraHangKH_ITEM SET MaKho = p_MaMoi WHERE MaKho = p_MaCu;
            UPDATE S06T_DinhLuong SET MaKho = p_MaMoi WHERE MaKho = p_MaCu;
        WHEN 'KhuVuc' THEN
            UPDATE S00T_KhuVuc SET MaKV = p_MaMoi WHERE MaKV = p_MaCu;
            UPDATE S00T_Ban SET MaKV = p_MaMoi WHERE MaKV = p_MaCu;
            UPDATE S00T_LienKetBG SET MaKV = p_MaMoi WHERE MaKV = p_MaCu;
            UPDATE S00T_ThietLapTienGioNgayThuong SET MaKV = p_MaMoi WHERE MaKV = p_MaCu;
            UPDATE S00T_ThietLapTienGioNgayLe_CuoiTuan SET MaKV = p_MaMoi WHERE MaKV = p_MaCu;
            UPDATE S04T_HOADONBAN_INFO_tmp SET MaKV = p_MaMoi WHERE MaKV = p_MaCu;
            UPDATE S04T_HOADONBAN_INFO SET MaKV = p_MaMoi WHERE MaKV = p_MaCu;
            UPDATE S04T_HOADONBAN_ITEM_tmp SET KhuVuc = p_MaMoi WHERE KhuVuc = p_MaCu;
            UPDATE S04T_HOADONBAN_ITEM SET KhuVuc = p_MaMoi WHERE KhuVuc = p_MaCu;
            UPDATE S04T_PhieuTraHangKH_INFO_tmp SET MaKV = p_MaMoi WHERE MaKV = p_MaCu;
            UPDATE S04T_PhieuTraHangKH_INFO SET MaKV = p_MaMoi WHERE MaKV = p_MaCu;
            UPDATE S04T_DATPHONG SET MaKV = p_MaMoi WHERE MaKV = p_MaCu;
            UPDATE S04T_LogChuyenGopBan SET KhuVucCu = p_MaMoi WHERE KhuVucCu = p_MaCu;
            UPDATE S04T_LogChuyenGopBan SET KhuVucMoi = p_MaMoi WHERE KhuVucMoi = p_MaCu;
        WHEN 'ChiPhi' THEN
            UPDATE S00T_ChiPhi SET MaPhi = p_MaMoi WHERE MaPhi = p_MaCu;
            UPDATE S05T_ThuChiTien_TM SET MaPhi = p_MaMoi WHERE MaPhi = p_MaCu;
    END CASE;
    COMMIT;
END $$

DELIMITER ;
