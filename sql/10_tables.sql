-- EvnoNor database: tables (MariaDB dialect, loaded into the database EvnoNor by stubs/SqlServer/sqlserver.sh).
-- Names as the code spells them (the server runs lower_case_table_names=1); character set and collation
-- come from the database (utf8mb4). Every table saved through UpdateTable has a primary key.
-- Types: codes varchar(50), names varchar(255), texts varchar(1000), amounts/quantities/percentages
-- decimal(18,4), flags tinyint(1), points and point bands double (read by (double) casts).

SET NAMES utf8mb4;

-- ---------------------------------------------------------------------------------------------
-- S00T_: master data and opening balances
-- ---------------------------------------------------------------------------------------------

CREATE TABLE S00T_NhomHangCha (
    MaNhomCha       varchar(50)   NOT NULL,
    TenNhomCha_V    varchar(255)  NULL,
    TenNhomCha_E    varchar(255)  NULL,
    STTu            int           NULL DEFAULT 0,
    PRIMARY KEY (MaNhomCha)
) ENGINE=InnoDB;

CREATE TABLE S00T_NhomHang (
    MaNhom          varchar(50)   NOT NULL,
    TenNhom_V       varchar(255)  NULL,
    TenNhom_E       varchar(255)  NULL,
    MaNhomCha       varchar(50)   NULL,
    MayIn           varchar(255)  NULL,
    STTu            int           NULL DEFAULT 0,
    PRIMARY KEY (MaNhom)
) ENGINE=InnoDB;

-- LoaiHH: 0 finished dish, 1 goods, 2 raw material.
CREATE TABLE S00T_HangHoa (
    MaHang          varchar(50)   NOT NULL,
    TenHang_V       varchar(255)  NULL,
    TenHang_E       varchar(255)  NULL,
    DVT             varchar(50)   NULL,
    NhomHang        varchar(50)   NULL,
    LoaiHH          int           NULL DEFAULT 0,
    CachTinhGiaVon  varchar(50)   NULL DEFAULT 'TB',
    STTu            int           NULL DEFAULT 0,
    SuDung          tinyint(1)    NULL DEFAULT 1,
    TinhTonKho      tinyint(1)    NULL DEFAULT 0,
    HienThi         tinyint(1)    NULL DEFAULT 1,
    NgayTao         datetime      NULL,
    PRIMARY KEY (MaHang),
    KEY IX_S00T_HangHoa_NhomHang (NhomHang)
) ENGINE=InnoDB;

CREATE TABLE S00T_HangHoa_Detail (
    ID              bigint        NOT NULL AUTO_INCREMENT,
    MaHang          varchar(50)   NOT NULL,
    GhiChu          varchar(1000) NULL,
    PRIMARY KEY (ID),
    KEY IX_S00T_HangHoa_Detail_MaHang (MaHang)
) ENGINE=InnoDB;

CREATE TABLE S00T_HangHoa_DVT (
    MaHang          varchar(50)   NOT NULL,
    DVT             varchar(50)   NOT NULL,
    HeSo            decimal(18,4) NULL DEFAULT 1,
    PRIMARY KEY (MaHang, DVT)
) ENGINE=InnoDB;

CREATE TABLE S00T_HangHoa_MaBo (
    MaHangCha       varchar(50)   NOT NULL,
    MaHang          varchar(50)   NOT NULL,
    SoLuong         decimal(18,4) NULL DEFAULT 0,
    PRIMARY KEY (MaHangCha, MaHang)
) ENGINE=InnoDB;

CREATE TABLE S00T_DMGiaBan_Item (
    ID              bigint        NOT NULL AUTO_INCREMENT,
    MaBG            varchar(50)   NULL,
    MaHang          varchar(50)   NOT NULL,
    DonGia          decimal(18,4) NULL DEFAULT 0,
    PRIMARY KEY (ID),
    KEY IX_S00T_DMGiaBan_Item_MaHang (MaHang)
) ENGINE=InnoDB;

-- Combo (set menu) components: item MaHang expands into MaMon x SoLuong.
CREATE TABLE S00T_HangHoa_GoiMonNhanh (
    MaHang          varchar(50)   NOT NULL,
    MaMon           varchar(50)   NOT NULL,
    SoLuong         decimal(18,4) NULL DEFAULT 1,
    PRIMARY KEY (MaHang, MaMon)
) ENGINE=InnoDB;

CREATE TABLE S00T_NhomKH (
    MaNhom          varchar(50)   NOT NULL,
    TenNhom_V       varchar(255)  NULL,
    TenNhom_E       varchar(255)  NULL,
    PRIMARY KEY (MaNhom)
) ENGINE=InnoDB;

CREATE TABLE S00T_BoPhan (
    MaBoPhan        varchar(50)   NOT NULL,
    TenBoPhan_V     varchar(255)  NULL,
    TenBoPhan_E     varchar(255)  NULL,
    PRIMARY KEY (MaBoPhan)
) ENGINE=InnoDB;

-- Partners: customers, suppliers and staff. LoaiKH is a bit mask: 1 staff, 2 supplier, 4 customer.
CREATE TABLE S00T_KhachHang (
    MaKH            varchar(50)   NOT NULL,
    TenKH_V         varchar(255)  NULL,
    TenKH_E         varchar(255)  NULL,
    DiaChi          varchar(1000) NULL,
    DienThoai       varchar(50)   NULL,
    Email           varchar(255)  NULL,
    Fax             varchar(50)   NULL,
    MST             varchar(50)   NULL,
    NhomKH          varchar(50)   NULL,
    MaBoPhan        varchar(50)   NULL,
    MoTa            varchar(1000) NULL,
    SuDung          tinyint(1)    NULL DEFAULT 1,
    NgayTao         datetime      NULL,
    LoaiKH          int           NULL DEFAULT 4,
    ChiTieuDoanhSo  decimal(18,4) NULL DEFAULT 0,
    HMCN            decimal(18,4) NULL DEFAULT 0,
    SinhNhat        date          NULL,
    isCanhBaoDoanhSo tinyint(1)   NULL DEFAULT 0,
    PRIMARY KEY (MaKH)
) ENGINE=InnoDB;

CREATE TABLE S00T_ChiPhi (
    MaPhi           varchar(50)   NOT NULL,
    TenPhi_V        varchar(255)  NULL,
    TenPhi_E        varchar(255)  NULL,
    PRIMARY KEY (MaPhi)
) ENGINE=InnoDB;

CREATE TABLE S00T_DMKho (
    MaKho           varchar(50)   NOT NULL,
    TenKho_V        varchar(255)  NULL,
    TenKho_E        varchar(255)  NULL,
    KhoMacDinh      tinyint(1)    NULL DEFAULT 0,
    PRIMARY KEY (MaKho)
) ENGINE=InnoDB;

CREATE TABLE S00T_KhuVuc (
    MaKV            varchar(50)   NOT NULL,
    TenKV_V         varchar(255)  NULL,
    TenKV_E         varchar(255)  NULL,
    STTu            int           NULL DEFAULT 0,
    SuDung          tinyint(1)    NULL DEFAULT 1,
    MayIn           varchar(255)  NULL,
    PRIMARY KEY (MaKV)
) ENGINE=InnoDB;

CREATE TABLE S00T_Ban (
    MaKV            varchar(50)   NOT NULL,
    MaBan           varchar(50)   NOT NULL,
    PRIMARY KEY (MaKV, MaBan)
) ENGINE=InnoDB;

-- Selling-price periods of the day: a period starts at GioBD:PhutBD and lasts until the next
-- period's start (the screen edits start times only).
CREATE TABLE S00T_ThoiDiem (
    MaThoiDiem      varchar(50)   NOT NULL,
    TenThoiDiem_V   varchar(255)  NULL,
    TenThoiDiem_E   varchar(255)  NULL,
    GioBD           int           NULL DEFAULT 0,
    PhutBD          int           NULL DEFAULT 0,
    PRIMARY KEY (MaThoiDiem)
) ENGINE=InnoDB;

-- Price lists; each MaBG is also a column of S00T_BangGia.
CREATE TABLE S00T_DMBangGia (
    MaBG            varchar(50)   NOT NULL,
    TenBG_V         varchar(255)  NULL,
    TenBG_E         varchar(255)  NULL,
    STTu            int           NULL DEFAULT 0,
    PRIMARY KEY (MaBG)
) ENGINE=InnoDB;

-- Selling prices: MaHang first, then one column per price list named by S00T_DMBangGia.MaBG, in
-- S00T_DMBangGia order, and nothing else (the code treats every column after the first as a price).
-- Adding a price list adds a column: ALTER TABLE S00T_BangGia ADD COLUMN <MaBG> decimal(18,4) NULL DEFAULT 0.
-- Every new item gets its row from trigger S00T_HangHoa_BangGia below.
CREATE TABLE S00T_BangGia (
    MaHang          varchar(50)   NOT NULL,
    BG01            decimal(18,4) NULL DEFAULT 0,
    PRIMARY KEY (MaHang)
) ENGINE=InnoDB;

-- Which price list applies to an area in a period of the day.
CREATE TABLE S00T_LienKetBG (
    MaKV            varchar(50)   NOT NULL,
    MaThoiDiem      varchar(50)   NOT NULL,
    MaBG            varchar(50)   NULL,
    PRIMARY KEY (MaKV, MaThoiDiem)
) ENGINE=InnoDB;

-- Tax rates; ThueSuat is the rate in whole percent (the code parses it as an integer).
CREATE TABLE S00T_ThueSuat (
    MaThue          varchar(50)   NOT NULL,
    TenThue         varchar(255)  NULL,
    ThueSuat        int           NULL DEFAULT 0,
    PRIMARY KEY (MaThue)
) ENGINE=InnoDB;

CREATE TABLE S00T_TyGia (
    MaTyGia         varchar(50)   NOT NULL,
    TenTyGia        varchar(255)  NULL,
    Tygia           decimal(18,4) NULL DEFAULT 0,
    STTu            int           NULL DEFAULT 0,
    PRIMARY KEY (MaTyGia)
) ENGINE=InnoDB;

-- Payment types; Loai 'TM' cash, 'NH' bank.
CREATE TABLE S00T_HinhThucTT (
    Ma              varchar(50)   NOT NULL,
    Ten_V           varchar(255)  NULL,
    Ten_E           varchar(255)  NULL,
    Loai            varchar(10)   NULL DEFAULT 'NH',
    PRIMARY KEY (Ma)
) ENGINE=InnoDB;

-- Opening stock.
CREATE TABLE S00T_DKTonKho (
    ID              bigint        NOT NULL AUTO_INCREMENT,
    Nam             int           NULL,
    MaHang          varchar(50)   NULL,
    MaKho           varchar(50)   NULL,
    NgayNhap        datetime      NULL,
    SoLuong         decimal(18,4) NULL DEFAULT 0,
    ThanhTien       decimal(18,4) NULL DEFAULT 0,
    MoTa            varchar(1000) NULL,
    PRIMARY KEY (ID),
    KEY IX_S00T_DKTonKho_MaHang (MaHang, MaKho)
) ENGINE=InnoDB;

-- Opening cash / bank balances.
CREATE TABLE S00T_DKTien (
    ID              bigint        NOT NULL AUTO_INCREMENT,
    Nam             int           NULL,
    MaHTTToan       varchar(50)   NULL,
    NgayNhap        datetime      NULL,
    GiaTri          decimal(18,4) NULL DEFAULT 0,
    MoTa            varchar(1000) NULL,
    PRIMARY KEY (ID)
) ENGINE=InnoDB;

-- Opening debts per document; LoaiCN 'PhaiThu' / 'PhaiTra'.
CREATE TABLE S00T_DKCongNoCT (
    ID              bigint        NOT NULL AUTO_INCREMENT,
    Nam             int           NULL,
    MaKH            varchar(50)   NULL,
    MaCT            varchar(50)   NULL,
    LoaiCN          varchar(50)   NULL,
    NgayNhap        datetime      NULL,
    SoTien          decimal(18,4) NULL DEFAULT 0,
    MoTa            varchar(1000) NULL,
    PRIMARY KEY (ID),
    KEY IX_S00T_DKCongNoCT_MaKH (MaKH)
) ENGINE=InnoDB;

-- Hourly rates per area (weekdays, and weekends/holidays): up to four bands of the day, each from
-- TuGioN to DenGioN (hours 0-24) at DonGiaN per hour; hotel modes use GiaNgay (per day) and
-- GiaQuaDem (per night).
CREATE TABLE S00T_ThietLapTienGioNgayThuong (
    MaKV            varchar(50)   NOT NULL,
    TuGio1          int           NULL DEFAULT 0,
    DenGio1         int           NULL DEFAULT 24,
    DonGia1         decimal(18,4) NULL DEFAULT 0,
    TuGio2          int           NULL,
    DenGio2         int           NULL,
    DonGia2         decimal(18,4) NULL DEFAULT 0,
    TuGio3          int           NULL,
    DenGio3         int           NULL,
    DonGia3         decimal(18,4) NULL DEFAULT 0,
    TuGio4          int           NULL,
    DenGio4         int           NULL,
    DonGia4         decimal(18,4) NULL DEFAULT 0,
    GiaNgay         decimal(18,4) NULL DEFAULT 0,
    GiaQuaDem       decimal(18,4) NULL DEFAULT 0,
    PRIMARY KEY (MaKV)
) ENGINE=InnoDB;

CREATE TABLE S00T_ThietLapTienGioNgayLe_CuoiTuan (
    MaKV            varchar(50)   NOT NULL,
    TuGio1          int           NULL DEFAULT 0,
    DenGio1         int           NULL DEFAULT 24,
    DonGia1         decimal(18,4) NULL DEFAULT 0,
    TuGio2          int           NULL,
    DenGio2         int           NULL,
    DonGia2         decimal(18,4) NULL DEFAULT 0,
    TuGio3          int           NULL,
    DenGio3         int           NULL,
    DonGia3         decimal(18,4) NULL DEFAULT 0,
    TuGio4          int           NULL,
    DenGio4         int           NULL,
    DonGia4         decimal(18,4) NULL DEFAULT 0,
    GiaNgay         decimal(18,4) NULL DEFAULT 0,
    GiaQuaDem       decimal(18,4) NULL DEFAULT 0,
    PRIMARY KEY (MaKV)
) ENGINE=InnoDB;

CREATE TABLE S00T_ThietLapNgayLe (
    NgayLe          date          NOT NULL,
    GhiChu          varchar(1000) NULL,
    PRIMARY KEY (NgayLe)
) ENGINE=InnoDB;

-- Kitchen printer set-ups.
CREATE TABLE S00T_ThietLapInCheBien (
    ID1             varchar(50)   NOT NULL,
    MayIn           varchar(255)  NULL,
    SoLanIn         int           NULL DEFAULT 1,
    GhiChu          varchar(1000) NULL,
    PRIMARY KEY (ID1)
) ENGINE=InnoDB;

-- System parameters; rows with Field1 = 1 are loaded by BillThamSo.
CREATE TABLE S00T_HeThong (
    MaTS            varchar(50)   NOT NULL,
    GiaTri          varchar(1000) NULL,
    Field1          int           NULL DEFAULT 1,
    MoTa            varchar(255)  NULL,
    PRIMARY KEY (MaTS)
) ENGINE=InnoDB;

-- ---------------------------------------------------------------------------------------------
-- S01T_: stock vouchers. LoaiNX 0 receipt, 1 issue, 2 transfer.
-- ---------------------------------------------------------------------------------------------

CREATE TABLE S01T_PhieuNXCKho_INFO (
    ID1             varchar(50)   NOT NULL,
    ID2             varchar(50)   NULL,
    LoaiNX          int           NULL DEFAULT 0,
    LoaiCT          varchar(20)   NULL,
    TrangThaiCT     varchar(50)   NULL,
    NgayLap         datetime      NULL,
    NgayHT          datetime      NULL,
    MaKH            varchar(50)   NULL,
    MaNV            varchar(50)   NULL,
    KhoNhap         varchar(50)   NULL,
    KhoXuat         varchar(50)   NULL,
    GhiChu          varchar(1000) NULL,
    TongSL          decimal(18,4) NULL DEFAULT 0,
    TongTien        decimal(18,4) NULL DEFAULT 0,
    KhoaSo          tinyint(1)    NULL DEFAULT 0,
    Huy             tinyint(1)    NULL DEFAULT 0,
    PRIMARY KEY (ID1),
    KEY IX_S01T_PhieuNXCKho_INFO_NgayHT (NgayHT)
) ENGINE=InnoDB;

CREATE TABLE S01T_PhieuNXCKho_ITEM (
    ID              bigint        NOT NULL AUTO_INCREMENT,
    ID1             varchar(50)   NULL,
    LoaiNX          int           NULL DEFAULT 0,
    MaHang          varchar(50)   NULL,
    MaBienThe       varchar(50)   NULL,
    MaKho           varchar(50)   NULL,
    SoLuong         decimal(18,4) NULL DEFAULT 0,
    GiaVon          decimal(18,4) NULL DEFAULT 0,
    ThanhTien       decimal(18,4) NULL DEFAULT 0,
    GhiChu          varchar(1000) NULL,
    STTien          tinyint(1)    NULL DEFAULT 0,
    Huy             tinyint(1)    NULL DEFAULT 0,
    Field5          varchar(50)   NULL,
    PRIMARY KEY (ID),
    KEY IX_S01T_PhieuNXCKho_ITEM_ID1 (ID1),
    KEY IX_S01T_PhieuNXCKho_ITEM_MaHang (MaHang, MaKho)
) ENGINE=InnoDB;

-- ---------------------------------------------------------------------------------------------
-- S03T_: purchasing
-- ---------------------------------------------------------------------------------------------

CREATE TABLE S03T_DonDatHangMua_INFO (
    ID1             varchar(50)   NOT NULL,
    ID2             varchar(50)   NULL,
    NgayLap         datetime      NULL,
    NgayGiao        datetime      NULL,
    MaKH            varchar(50)   NULL,
    DiaChi          varchar(1000) NULL,
    DienThoai       varchar(50)   NULL,
    MaNVLap         varchar(50)   NULL,
    TenHD           varchar(255)  NULL,
    ThueSuat        varchar(50)   NULL,
    TienHang        decimal(18,4) NULL DEFAULT 0,
    TienThue        decimal(18,4) NULL DEFAULT 0,
    TienCoc         decimal(18,4) NULL DEFAULT 0,
    TongTien        decimal(18,4) NULL DEFAULT 0,
    GhiChu          varchar(1000) NULL,
    KhoaSo          tinyint(1)    NULL DEFAULT 0,
    Huy             tinyint(1)    NULL DEFAULT 0,
    PRIMARY KEY (ID1)
) ENGINE=InnoDB;

CREATE TABLE S03T_DonDatHangMua_ITEM (
    ID              bigint        NOT NULL AUTO_INCREMENT,
    ID1             varchar(50)   NULL,
    MaHang          varchar(50)   NULL,
    SoLuong         decimal(18,4) NULL DEFAULT 0,
    DonGia          decimal(18,4) NULL DEFAULT 0,
    ThanhTien       decimal(18,4) NULL DEFAULT 0,
    STTien          tinyint(1)    NULL DEFAULT 0,
    Huy             tinyint(1)    NULL DEFAULT 0,
    PRIMARY KEY (ID),
    KEY IX_S03T_DonDatHangMua_ITEM_ID1 (ID1)
) ENGINE=InnoDB;

CREATE TABLE S03T_HoaDonMua_INFO (
    ID1             varchar(50)   NOT NULL,
    ID2             varchar(50)   NULL,
    NgayLap         datetime      NULL,
    NgayHT          datetime      NULL,
    NgayHoaDon      datetime      NULL,
    SoHoaDon        varchar(50)   NULL,
    SoSeri          varchar(50)   NULL,
    LoaiCT          varchar(20)   NULL,
    TrangThaiCT     varchar(50)   NULL,
    MaKH            varchar(50)   NULL,
    DiaChi          varchar(1000) NULL,
    DienThoai       varchar(50)   NULL,
    MaNVLap         varchar(50)   NULL,
    MaKho           varchar(50)   NULL,
    DonDatHang      varchar(50)   NULL,
    DonDatHang2     varchar(50)   NULL,
    ThueSuat        varchar(50)   NULL,
    TienHang        decimal(18,4) NULL DEFAULT 0,
    TienThue        decimal(18,4) NULL DEFAULT 0,
    ChiPhi          decimal(18,4) NULL DEFAULT 0,
    TongTien        decimal(18,4) NULL DEFAULT 0,
    GhiChu          varchar(1000) NULL,
    KhoaSo          tinyint(1)    NULL DEFAULT 0,
    Huy             tinyint(1)    NULL DEFAULT 0,
    PRIMARY KEY (ID1),
    KEY IX_S03T_HoaDonMua_INFO_MaKH (MaKH)
) ENGINE=InnoDB;

CREATE TABLE S03T_HoaDonMua_ITEM (
    ID              bigint        NOT NULL AUTO_INCREMENT,
    ID1             varchar(50)   NULL,
    MaHang          varchar(50)   NULL,
    MaKho           varchar(50)   NULL,
    SoLuong         decimal(18,4) NULL DEFAULT 0,
    DonGia          decimal(18,4) NULL DEFAULT 0,
    ThanhTien       decimal(18,4) NULL DEFAULT 0,
    ChiPhi          decimal(18,4) NULL DEFAULT 0,
    STTien          tinyint(1)    NULL DEFAULT 0,
    Huy             tinyint(1)    NULL DEFAULT 0,
    PRIMARY KEY (ID),
    KEY IX_S03T_HoaDonMua_ITEM_ID1 (ID1),
    KEY IX_S03T_HoaDonMua_ITEM_MaHang (MaHang, MaKho)
) ENGINE=InnoDB;

CREATE TABLE S03T_PhieuTraHangNCC_INFO (
    ID1             varchar(50)   NOT NULL,
    ID2             varchar(50)   NULL,
    NgayLap         datetime      NULL,
    NgayHT          datetime      NULL,
    NgayHoaDon      datetime      NULL,
    SoHoaDon        varchar(50)   NULL,
    SoSeri          varchar(50)   NULL,
    LoaiCT          varchar(20)   NULL,
    TrangThaiCT     varchar(50)   NULL,
    MaKH            varchar(50)   NULL,
    DiaChi          varchar(1000) NULL,
    DienThoai       varchar(50)   NULL,
    MaNVLap         varchar(50)   NULL,
    MaKho           varchar(50)   NULL,
    ThueSuat        varchar(50)   NULL,
    TienHang        decimal(18,4) NULL DEFAULT 0,
    TienThue        decimal(18,4) NULL DEFAULT 0,
    TongTien        decimal(18,4) NULL DEFAULT 0,
    GhiChu          varchar(1000) NULL,
    KhoaSo          tinyint(1)    NULL DEFAULT 0,
    Huy             tinyint(1)    NULL DEFAULT 0,
    PRIMARY KEY (ID1),
    KEY IX_S03T_PhieuTraHangNCC_INFO_MaKH (MaKH)
) ENGINE=InnoDB;

CREATE TABLE S03T_PhieuTraHangNCC_ITEM (
    ID              bigint        NOT NULL AUTO_INCREMENT,
    ID1             varchar(50)   NULL,
    MaHang          varchar(50)   NULL,
    MaKho           varchar(50)   NULL,
    SoLuong         decimal(18,4) NULL DEFAULT 0,
    DonGia          decimal(18,4) NULL DEFAULT 0,
    ThanhTien       decimal(18,4) NULL DEFAULT 0,
    MaHDMua         varchar(50)   NULL,
    MaHDMua2        varchar(50)   NULL,
    STTien          tinyint(1)    NULL DEFAULT 0,
    Huy             tinyint(1)    NULL DEFAULT 0,
    PRIMARY KEY (ID),
    KEY IX_S03T_PhieuTraHangNCC_ITEM_ID1 (ID1),
    KEY IX_S03T_PhieuTraHangNCC_ITEM_MaHang (MaHang, MaKho)
) ENGINE=InnoDB;

-- ---------------------------------------------------------------------------------------------
-- S04T_: sales. Open bills live in the _tmp tables and are copied to the final tables on payment,
-- so each final table has the columns of its _tmp twin (CREATE TABLE ... LIKE).
-- TrangThai: 0 new, 1 kitchen ticket printed, 2 bill printed.
-- ---------------------------------------------------------------------------------------------

-- ID1 is not unique here: a new bill is inserted with the counter's ID1 and gets "_<IDTuTang>"
-- appended right after (S04F_HoaDonBan.2.cs).
CREATE TABLE S04T_HOADONBAN_INFO_tmp (
    IDTuTang        bigint        NOT NULL AUTO_INCREMENT,
    ID1             varchar(50)   NULL,
    ID2             varchar(50)   NULL,
    NgayLap         datetime      NULL,
    NgayHT          datetime      NULL,
    MaKV            varchar(50)   NULL,
    MaBan           varchar(50)   NULL,
    MaKH            varchar(50)   NULL DEFAULT 'KhachLe',
    DiaChi          varchar(1000) NULL,
    DienThoai       varchar(50)   NULL,
    MaNVLap         varchar(50)   NULL,
    NVPVu           varchar(50)   NULL,
    NVChonMon       varchar(50)   NULL,
    MaNVKD          varchar(50)   NULL,
    SoKhachHang     int           NULL DEFAULT 0,
    LoaiThanhToan   varchar(50)   NULL DEFAULT 'TM',
    ThueSuat        varchar(50)   NULL,
    CK              decimal(18,4) NULL DEFAULT 0,
    TienCK          decimal(18,4) NULL DEFAULT 0,
    STTien          tinyint(1)    NULL DEFAULT 0,
    PhiPhucVu       decimal(18,4) NULL DEFAULT 0,
    TienPhiPhucVu   decimal(18,4) NULL DEFAULT 0,
    STTienPVu       tinyint(1)    NULL DEFAULT 0,
    TienHang        decimal(18,4) NULL DEFAULT 0,
    TienThue        decimal(18,4) NULL DEFAULT 0,
    TongTien        decimal(18,4) NULL DEFAULT 0,
    TamUng          decimal(18,4) NULL DEFAULT 0,
    ChiPhi          decimal(18,4) NULL DEFAULT 0,
    GhiChu          varchar(1000) NULL,
    TrangThai       int           NULL DEFAULT 0,
    NgayVao         datetime      NULL,
    GioVao          int           NULL,
    PhutVao         int           NULL,
    NgayRa          datetime      NULL,
    GioRa           int           NULL,
    PhutRa          int           NULL,
    NgayVao1        datetime      NULL,
    GioVao1         int           NULL,
    PhutVao1        int           NULL,
    TinhGio         tinyint(1)    NULL DEFAULT 0,
    SoGio           decimal(18,4) NULL DEFAULT 0,
    TienGio         decimal(18,4) NULL DEFAULT 0,
    GioInBill       datetime      NULL,
    GioLuuPhieu     datetime      NULL,
    SiLe            int           NULL DEFAULT 1,
    MaTheVip        varchar(50)   NULL,
    KhoaSo          tinyint(1)    NULL DEFAULT 0,
    Huy             tinyint(1)    NULL DEFAULT 0,
    Field1          varchar(255)  NULL,
    Field2          varchar(255)  NULL,
    Field3          datetime      NULL,
    Field4          decimal(18,4) NULL DEFAULT 0,
    Field5          varchar(50)   NULL,
    PRIMARY KEY (IDTuTang),
    KEY IX_S04T_HOADONBAN_INFO_tmp_ID1 (ID1),
    KEY IX_S04T_HOADONBAN_INFO_tmp_Ban (MaKV, MaBan)
) ENGINE=InnoDB;

-- MaHang 'TienGio' / 'TienGio2' lines carry the hourly charge.
CREATE TABLE S04T_HOADONBAN_ITEM_tmp (
    ID              bigint        NOT NULL AUTO_INCREMENT,
    ID1             varchar(50)   NULL,
    MaHang          varchar(50)   NULL,
    TenHang         varchar(255)  NULL,
    SoLuong         decimal(18,4) NULL DEFAULT 0,
    GiaBan          decimal(18,4) NULL DEFAULT 0,
    GiaTruoc        decimal(18,4) NULL DEFAULT 0,
    GiaVon          decimal(18,4) NULL DEFAULT 0,
    KhuyenMai       tinyint(1)    NULL DEFAULT 0,
    TienHang        decimal(18,4) NULL DEFAULT 0,
    CK              decimal(18,4) NULL DEFAULT 0,
    TienCK          decimal(18,4) NULL DEFAULT 0,
    CK2             decimal(18,4) NULL DEFAULT 0,
    TienCK2         decimal(18,4) NULL DEFAULT 0,
    STCK            tinyint(1)    NULL DEFAULT 0,
    STTien          tinyint(1)    NULL DEFAULT 0,
    ThanhTien       decimal(18,4) NULL DEFAULT 0,
    MaKho           varchar(50)   NULL DEFAULT 'KBH',
    TrangThai       int           NULL DEFAULT 0,
    GhiChu          varchar(1000) NULL,
    Huy             tinyint(1)    NULL DEFAULT 0,
    KhuVuc          varchar(50)   NULL,
    Ban             varchar(50)   NULL,
    NgayVao         datetime      NULL,
    GioVao          int           NULL,
    PhutVao         int           NULL,
    NgayRa          datetime      NULL,
    GioRa           int           NULL,
    PhutRa          int           NULL,
    PRIMARY KEY (ID),
    KEY IX_S04T_HOADONBAN_ITEM_tmp_ID1 (ID1)
) ENGINE=InnoDB;

-- Returned / cancelled dishes of an open bill (ID1 = the bill's ID1).
CREATE TABLE S04T_PhieuTraHangKH_INFO_tmp (
    ID1             varchar(50)   NOT NULL,
    ID2             varchar(50)   NULL,
    NgayLap         datetime      NULL,
    NgayHT          datetime      NULL,
    MaKH            varchar(50)   NULL DEFAULT 'KhachLe',
    MaKV            varchar(50)   NULL,
    MaBan           varchar(50)   NULL,
    MaNVLap         varchar(50)   NULL,
    NVPVu           varchar(50)   NULL,
    NVChonMon       varchar(50)   NULL,
    ThueSuat        varchar(50)   NULL,
    CK              decimal(18,4) NULL DEFAULT 0,
    TienCK          decimal(18,4) NULL DEFAULT 0,
    ChiPhi          decimal(18,4) NULL DEFAULT 0,
    SiLe            int           NULL DEFAULT 1,
    TienHang        decimal(18,4) NULL DEFAULT 0,
    TienThue        decimal(18,4) NULL DEFAULT 0,
    PhiPhucVu       decimal(18,4) NULL DEFAULT 0,
    TienPhiPhucVu   decimal(18,4) NULL DEFAULT 0,
    TamUng          decimal(18,4) NULL DEFAULT 0,
    TongTien        decimal(18,4) NULL DEFAULT 0,
    MaTheVip        varchar(50)   NULL,
    KhoaSo          tinyint(1)    NULL DEFAULT 0,
    Huy             tinyint(1)    NULL DEFAULT 0,
    PRIMARY KEY (ID1),
    KEY IX_S04T_PhieuTraHangKH_INFO_tmp_Ban (MaKV, MaBan)
) ENGINE=InnoDB;

CREATE TABLE S04T_PhieuTraHangKH_ITEM_tmp (
    ID              bigint        NOT NULL AUTO_INCREMENT,
    ID1             varchar(50)   NULL,
    MaHang          varchar(50)   NULL,
    TenHang         varchar(255)  NULL,
    SoLuong         decimal(18,4) NULL DEFAULT 0,
    GiaBan          decimal(18,4) NULL DEFAULT 0,
    GiaVon          decimal(18,4) NULL DEFAULT 0,
    GiaTruoc        decimal(18,4) NULL DEFAULT 0,
    KhuyenMai       tinyint(1)    NULL DEFAULT 0,
    TienHang        decimal(18,4) NULL DEFAULT 0,
    CK              decimal(18,4) NULL DEFAULT 0,
    TienCK          decimal(18,4) NULL DEFAULT 0,
    CK2             decimal(18,4) NULL DEFAULT 0,
    TienCK2         decimal(18,4) NULL DEFAULT 0,
    STCK            tinyint(1)    NULL DEFAULT 0,
    STTien          tinyint(1)    NULL DEFAULT 0,
    ThanhTien       decimal(18,4) NULL DEFAULT 0,
    MaKho           varchar(50)   NULL DEFAULT 'KBH',
    TrangThai       int           NULL DEFAULT 0,
    GhiChu          varchar(1000) NULL,
    Huy             tinyint(1)    NULL DEFAULT 0,
    Field1          int           NULL,
    Field2          datetime      NULL,
    PRIMARY KEY (ID),
    KEY IX_S04T_PhieuTraHangKH_ITEM_tmp_ID1 (ID1)
) ENGINE=InnoDB;

-- Paid bills: same columns; IDTuTang is a plain number here and ID1 the key.
CREATE TABLE S04T_HOADONBAN_INFO LIKE S04T_HOADONBAN_INFO_tmp;
ALTER TABLE S04T_HOADONBAN_INFO
    MODIFY IDTuTang bigint NULL,
    DROP PRIMARY KEY,
    DROP INDEX IX_S04T_HOADONBAN_INFO_tmp_ID1,
    MODIFY ID1 varchar(50) NOT NULL,
    ADD PRIMARY KEY (ID1),
    ADD KEY IX_S04T_HOADONBAN_INFO_NgayHT (NgayHT),
    ADD KEY IX_S04T_HOADONBAN_INFO_ID2 (ID2);

CREATE TABLE S04T_HOADONBAN_ITEM LIKE S04T_HOADONBAN_ITEM_tmp;
ALTER TABLE S04T_HOADONBAN_ITEM ADD KEY IX_S04T_HOADONBAN_ITEM_MaHang (MaHang);

CREATE TABLE S04T_PhieuTraHangKH_INFO LIKE S04T_PhieuTraHangKH_INFO_tmp;

CREATE TABLE S04T_PhieuTraHangKH_ITEM LIKE S04T_PhieuTraHangKH_ITEM_tmp;

-- Room bookings; TrangThai 0 new, 1 cancelled, 2 checked in. NgayLap holds the date only (the code
-- looks bookings up with NgayLap = today's date).
CREATE TABLE S04T_DATPHONG (
    IDTuTang        bigint        NOT NULL AUTO_INCREMENT,
    MaKV            varchar(50)   NULL,
    MaBan           varchar(50)   NULL,
    MaKH            varchar(50)   NULL,
    KhachHoTen      varchar(255)  NULL,
    DienThoai       varchar(50)   NULL,
    DiaChi          varchar(1000) NULL,
    SoKhachHang     int           NULL DEFAULT 0,
    TienCoc         decimal(18,4) NULL DEFAULT 0,
    GhiChu          varchar(1000) NULL,
    NgayLap         date          NULL,
    NgayHT          datetime      NULL,
    NgayVao         datetime      NULL,
    GioVao          int           NULL,
    PhutVao         int           NULL,
    NgayRa          datetime      NULL,
    TrangThai       int           NULL DEFAULT 0,
    PRIMARY KEY (IDTuTang),
    KEY IX_S04T_DATPHONG_Ban (MaKV, MaBan)
) ENGINE=InnoDB;

-- Log of table moves / merges / splits (written by S04S_GhiLogChuyenGopBan); Loai ChuyenBan,
-- GopBan or TachBan.
CREATE TABLE S04T_LogChuyenGopBan (
    ID              bigint        NOT NULL AUTO_INCREMENT,
    ID1             varchar(50)   NULL,
    ID2             varchar(50)   NULL,
    MaBanCu         varchar(50)   NULL,
    KhuVucCu        varchar(50)   NULL,
    MaBanMoi        varchar(50)   NULL,
    KhuVucMoi       varchar(50)   NULL,
    Loai            varchar(50)   NULL,
    NgayGio         datetime      NULL DEFAULT CURRENT_TIMESTAMP,
    NguoiDung       varchar(50)   NULL,
    PRIMARY KEY (ID),
    KEY IX_S04T_LogChuyenGopBan_ID1 (ID1)
) ENGINE=InnoDB;

-- ---------------------------------------------------------------------------------------------
-- S05T_: cash and bank vouchers, fund transfers, depreciation
-- ---------------------------------------------------------------------------------------------

-- ThuChi 'Thu' / 'Chi'; LoaiPhieu TTK/TCN/TKH, CTK/CCN/CKH; Field2 bill/booking no., Field4 MaKV,
-- Field5 MaBan.
CREATE TABLE S05T_ThuChiTien (
    ID1             varchar(50)   NOT NULL,
    ID2             varchar(50)   NULL,
    ThuChi          varchar(10)   NULL,
    LoaiPhieu       varchar(20)   NULL,
    HinhThuc        varchar(50)   NULL,
    NgayLap         datetime      NULL,
    NgayHT          datetime      NULL,
    MaNV            varchar(50)   NULL,
    MaKH            varchar(50)   NULL,
    NguoiNop        varchar(255)  NULL,
    DiaChi          varchar(1000) NULL,
    DienThoai       varchar(50)   NULL,
    LyDo            varchar(1000) NULL,
    ThueSuat        varchar(50)   NULL,
    TongTien        decimal(18,4) NULL DEFAULT 0,
    TienThue        decimal(18,4) NULL DEFAULT 0,
    TongThanhToan   decimal(18,4) NULL DEFAULT 0,
    TienPhanBo      decimal(18,4) NULL DEFAULT 0,
    KhoaSo          tinyint(1)    NULL DEFAULT 0,
    Huy             tinyint(1)    NULL DEFAULT 0,
    Field1          varchar(255)  NULL,
    Field2          varchar(255)  NULL,
    Field3          varchar(255)  NULL,
    Field4          varchar(255)  NULL,
    Field5          varchar(255)  NULL,
    PRIMARY KEY (ID1),
    KEY IX_S05T_ThuChiTien_NgayHT (NgayHT),
    KEY IX_S05T_ThuChiTien_MaKH (MaKH)
) ENGINE=InnoDB;

CREATE TABLE S05T_ThuChiTien_TM (
    ID              bigint        NOT NULL AUTO_INCREMENT,
    ID1             varchar(50)   NULL,
    ThuChi          varchar(10)   NULL,
    MaPhi           varchar(50)   NULL,
    BoPhan          varchar(50)   NULL,
    TongTien        decimal(18,4) NULL DEFAULT 0,
    Huy             tinyint(1)    NULL DEFAULT 0,
    Field1          varchar(255)  NULL,
    Field2          varchar(255)  NULL,
    Field3          varchar(255)  NULL,
    Field4          varchar(255)  NULL,
    Field5          varchar(255)  NULL,
    PRIMARY KEY (ID),
    KEY IX_S05T_ThuChiTien_TM_ID1 (ID1)
) ENGINE=InnoDB;

CREATE TABLE S05T_ThuChiTien_CN (
    ID              bigint        NOT NULL AUTO_INCREMENT,
    ID1             varchar(50)   NULL,
    ThuChi          varchar(10)   NULL,
    LoaiCT          varchar(20)   NULL,
    MaHD            varchar(50)   NULL,
    MaHD2           varchar(50)   NULL,
    SoHoaDon        varchar(50)   NULL,
    NgayHoaDon      datetime      NULL,
    TienHD          decimal(18,4) NULL DEFAULT 0,
    TienCL          decimal(18,4) NULL DEFAULT 0,
    TienTT          decimal(18,4) NULL DEFAULT 0,
    Huy             tinyint(1)    NULL DEFAULT 0,
    PRIMARY KEY (ID),
    KEY IX_S05T_ThuChiTien_CN_ID1 (ID1),
    KEY IX_S05T_ThuChiTien_CN_MaHD (MaHD)
) ENGINE=InnoDB;

CREATE TABLE S05T_ThuChiTien_KH (
    ID              bigint        NOT NULL AUTO_INCREMENT,
    ID1             varchar(50)   NULL,
    ThuChi          varchar(10)   NULL,
    MaKH            varchar(50)   NULL,
    TongTien        decimal(18,4) NULL DEFAULT 0,
    Huy             tinyint(1)    NULL DEFAULT 0,
    PRIMARY KEY (ID),
    KEY IX_S05T_ThuChiTien_KH_ID1 (ID1)
) ENGINE=InnoDB;

-- Transfers between cash / bank funds (payment types).
CREATE TABLE S05T_QuanLyNganQuy (
    ID1             varchar(50)   NOT NULL,
    ID2             varchar(50)   NULL,
    NgayLap         datetime      NULL,
    NgayHT          datetime      NULL,
    MaNV            varchar(50)   NULL,
    ChiTuNganQuy    varchar(50)   NULL,
    ChiDenNganQuy   varchar(50)   NULL,
    SoTienChi       decimal(18,4) NULL DEFAULT 0,
    TienNganQuy     decimal(18,4) NULL DEFAULT 0,
    LyDo            varchar(1000) NULL,
    KhoaSo          tinyint(1)    NULL DEFAULT 0,
    Huy             tinyint(1)    NULL DEFAULT 0,
    PRIMARY KEY (ID1)
) ENGINE=InnoDB;

-- Fixed-asset depreciation: NgayKT = NgayBD + SoThang months, TienKhauHao = TongTien / SoThang.
-- Amounts are floating point: the screen divides TongTien by SoThang even while SoThang is 0.
CREATE TABLE S05T_KhauHaoTS (
    MaTS            varchar(50)   NOT NULL,
    TenTS_V         varchar(255)  NULL,
    TenTS_E         varchar(255)  NULL,
    BoPhan          varchar(50)   NULL,
    NgayBD          date          NULL,
    NgayKT          date          NULL,
    SoThang         int           NULL DEFAULT 0,
    TongTien        double        NULL DEFAULT 0,
    TienKhauHao     double        NULL DEFAULT 0,
    PRIMARY KEY (MaTS)
) ENGINE=InnoDB;

-- ---------------------------------------------------------------------------------------------
-- S06T_: recipes (raw material MaNVL per dish MaMon, valid NgayBD..NgayKT)
-- ---------------------------------------------------------------------------------------------

CREATE TABLE S06T_DinhLuong (
    ID              bigint        NOT NULL AUTO_INCREMENT,
    MaMon           varchar(50)   NULL,
    MaNVL           varchar(50)   NULL,
    MaKho           varchar(50)   NULL,
    DinhLuong       decimal(18,4) NULL DEFAULT 0,
    NgayBD          date          NULL,
    NgayKT          date          NULL,
    PRIMARY KEY (ID),
    KEY IX_S06T_DinhLuong_MaMon (MaMon)
) ENGINE=InnoDB;

-- ---------------------------------------------------------------------------------------------
-- S07T_: promotions and VIP cards. LoaiKMai 'KMHoaDon' / 'KMMaHang' / 'KMTangHang'.
-- ---------------------------------------------------------------------------------------------

CREATE TABLE S07T_KhuyenMai (
    ID1             varchar(50)   NOT NULL,
    ID2             varchar(50)   NULL,
    LoaiKMai        varchar(20)   NULL,
    TenKM_V         varchar(255)  NULL,
    TenKM_E         varchar(255)  NULL,
    NgayBatDau      datetime      NULL,
    NgayKetThuc     datetime      NULL,
    KetThuc         tinyint(1)    NULL DEFAULT 0,
    MaNVLap         varchar(50)   NULL,
    GhiChu          varchar(1000) NULL,
    NhomHang        varchar(50)   NULL,
    CK              decimal(18,4) NULL DEFAULT 0,
    TienCK          decimal(18,4) NULL DEFAULT 0,
    Huy             tinyint(1)    NULL DEFAULT 0,
    PRIMARY KEY (ID1)
) ENGINE=InnoDB;

-- Bill-amount bands, half-open: TuGiaTri <= amount < DenGiaTri.
CREATE TABLE S07T_KhuyenMai_HoaDon (
    ID              bigint        NOT NULL AUTO_INCREMENT,
    ID1             varchar(50)   NULL,
    ID2             varchar(50)   NULL,
    TuGiaTri        double        NULL DEFAULT 0,
    DenGiaTri       double        NULL DEFAULT 0,
    CK              decimal(18,4) NULL DEFAULT 0,
    STCK            tinyint(1)    NULL DEFAULT 0,
    TienCK          decimal(18,4) NULL DEFAULT 0,
    Huy             tinyint(1)    NULL DEFAULT 0,
    PRIMARY KEY (ID),
    KEY IX_S07T_KhuyenMai_HoaDon_ID1 (ID1)
) ENGINE=InnoDB;

CREATE TABLE S07T_KhuyenMai_MaHang (
    ID              bigint        NOT NULL AUTO_INCREMENT,
    ID1             varchar(50)   NULL,
    ID2             varchar(50)   NULL,
    MaHang          varchar(50)   NULL,
    SoLuong         decimal(18,4) NULL DEFAULT 0,
    CK              decimal(18,4) NULL DEFAULT 0,
    STCK            tinyint(1)    NULL DEFAULT 0,
    TienCK          decimal(18,4) NULL DEFAULT 0,
    Huy             tinyint(1)    NULL DEFAULT 0,
    PRIMARY KEY (ID),
    KEY IX_S07T_KhuyenMai_MaHang_ID1 (ID1)
) ENGINE=InnoDB;

-- Buy X get Y: KMai 0 = condition row, 1 = gift row, grouped by NhomKM.
CREATE TABLE S07T_KhuyenMai_TangHang (
    ID              bigint        NOT NULL AUTO_INCREMENT,
    ID1             varchar(50)   NULL,
    ID2             varchar(50)   NULL,
    NhomKM          int           NULL DEFAULT 0,
    MaHang          varchar(50)   NULL,
    SoLuong         decimal(18,4) NULL DEFAULT 0,
    KMai            tinyint(1)    NULL DEFAULT 0,
    Huy             tinyint(1)    NULL DEFAULT 0,
    PRIMARY KEY (ID),
    KEY IX_S07T_KhuyenMai_TangHang_ID1 (ID1)
) ENGINE=InnoDB;

CREATE TABLE S07T_TheVip (
    MaThe           varchar(50)   NOT NULL,
    MaThe2          varchar(50)   NULL,
    TenThe_V        varchar(255)  NULL,
    TenThe_E        varchar(255)  NULL,
    TenKH           varchar(255)  NULL,
    DiaChi          varchar(1000) NULL,
    DienThoai       varchar(50)   NULL,
    SinhNhat        date          NULL,
    NgayTao         datetime      NULL,
    NgayPhatHanh    datetime      NULL,
    NgayHetHan      datetime      NULL,
    GhiChu          varchar(1000) NULL,
    DiemTichLuy     double        NULL DEFAULT 0,
    SoDiemMacDinh   double        NULL DEFAULT 0,
    HeSoQuyDoiDiem  double        NULL DEFAULT 0,
    HeSoQuyDoiDiem_SoDiem double  NULL DEFAULT 0,
    MucChietKhau    decimal(18,4) NULL DEFAULT 0,
    SuDung          tinyint(1)    NULL DEFAULT 1,
    PRIMARY KEY (MaThe)
) ENGINE=InnoDB;

CREATE TABLE S07T_LoaiTheVip (
    MaLoaiThe       varchar(50)   NOT NULL,
    TenLoaiThe      varchar(255)  NULL,
    PRIMARY KEY (MaLoaiThe)
) ENGINE=InnoDB;

-- Discount per card type by points band, half-open: TuGiaTri <= points < DenGiaTri.
CREATE TABLE S07T_KhaiBaoMucChietKhau (
    MaLoaiThe       varchar(50)   NOT NULL,
    TenLoaiThe      varchar(255)  NULL,
    TuGiaTri        double        NULL DEFAULT 0,
    DenGiaTri       double        NULL DEFAULT 0,
    ChietKhau       decimal(18,4) NULL DEFAULT 0,
    PRIMARY KEY (MaLoaiThe)
) ENGINE=InnoDB;

-- ---------------------------------------------------------------------------------------------
-- sys_: system configuration
-- ---------------------------------------------------------------------------------------------

CREATE TABLE sys_GiaTriMacDinh (
    FormName        varchar(50)   NOT NULL,
    KeyCode         varchar(50)   NOT NULL,
    GiaTri          varchar(1000) NULL,
    MoTa            varchar(255)  NULL,
    PRIMARY KEY (FormName, KeyCode)
) ENGINE=InnoDB;

-- Selectable bill layouts; BanSao 0 the bill, 1 the copy (reprint of a saved bill).
CREATE TABLE sys_CauHinhPhieuThanhToan (
    ReportID        varchar(50)   NOT NULL,
    BanSao          tinyint(1)    NOT NULL DEFAULT 0,
    NameDisplay     varchar(255)  NULL,
    FileReport      varchar(255)  NULL,
    DefaultFlg      tinyint(1)    NULL DEFAULT 0,
    PRIMARY KEY (ReportID, BanSao)
) ENGINE=InnoDB;

-- Report layouts by the key passed to the report viewer.
CREATE TABLE sys_Report (
    LoaiBaoCao      varchar(100)  NOT NULL,
    TenBaoCao       varchar(255)  NULL,
    FileReport      varchar(255)  NULL,
    PRIMARY KEY (LoaiBaoCao)
) ENGINE=InnoDB;

-- Company information (one row) for report headers and Excel exports (DbFuncs.GetCompanyInfo).
CREATE TABLE sys_Company (
    ID              int           NOT NULL DEFAULT 1,
    TenCongTy       varchar(255)  NULL,
    DiaChi          varchar(1000) NULL,
    DienThoai       varchar(50)   NULL,
    Fax             varchar(50)   NULL,
    Email           varchar(255)  NULL,
    MST             varchar(50)   NULL,
    Website         varchar(255)  NULL,
    PRIMARY KEY (ID)
) ENGINE=InnoDB;

-- Program users: login name, the staff code (S00T_KhachHang.MaKH, GlobalRequest.Request.EmpID) and
-- language ('v' Vietnamese, 'e' English).
CREATE TABLE sys_User (
    UserName        varchar(50)   NOT NULL,
    MaNV            varchar(50)   NULL,
    HoTen           varchar(255)  NULL,
    NgonNgu         varchar(10)   NULL DEFAULT 'v',
    SuDung          tinyint(1)    NULL DEFAULT 1,
    PRIMARY KEY (UserName)
) ENGINE=InnoDB;

-- ---------------------------------------------------------------------------------------------
-- Every new item gets its S00T_BangGia row (prices 0) in the same statement, so the code can read
-- it back right after inserting the item (FrmTaoMonNhanh).
-- ---------------------------------------------------------------------------------------------

CREATE TRIGGER S00T_HangHoa_BangGia AFTER INSERT ON S00T_HangHoa
FOR EACH ROW
    INSERT IGNORE INTO S00T_BangGia (MaHang) VALUES (NEW.MaHang);
