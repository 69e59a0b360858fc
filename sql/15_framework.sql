-- EvnoNor database: storage of the in-house framework.

SET NAMES utf8mb4;

-- ---------------------------------------------------------------------------------------------
-- Voucher-number counters (TalriRo.ModCounter). SoID1/SoID2 hold the last number used; GetID reads
-- the next one (TienTo + number padded with zeros to DoDai digits), IncreID advances it inside the
-- caller's transaction. DoDai2 = 0: the visible number is typed by the user. TheoNgay = 1: the
-- visible number restarts at 1 every day (sys_CounterNgay). Rows without a voucher class are the
-- named code counters (ModCounter.GetCounter / GhiTangCounter / IsCounterKH).
-- ---------------------------------------------------------------------------------------------

CREATE TABLE sys_Counter (
    MaCounter       varchar(50)   NOT NULL,
    TienTo1         varchar(20)   NOT NULL DEFAULT '',
    SoID1           bigint        NOT NULL DEFAULT 0,
    DoDai1          int           NOT NULL DEFAULT 6,
    TienTo2         varchar(20)   NOT NULL DEFAULT '',
    SoID2           bigint        NOT NULL DEFAULT 0,
    DoDai2          int           NOT NULL DEFAULT 0,
    TheoNgay        tinyint(1)    NOT NULL DEFAULT 0,
    MoTa            varchar(255)  NULL,
    PRIMARY KEY (MaCounter)
) ENGINE=InnoDB;

CREATE TABLE sys_CounterNgay (
    MaCounter       varchar(50)   NOT NULL,
    Ngay            date          NOT NULL,
    SoID2           bigint        NOT NULL DEFAULT 0,
    PRIMARY KEY (MaCounter, Ngay)
) ENGINE=InnoDB;

INSERT INTO sys_Counter (MaCounter, TienTo1, DoDai1, TienTo2, DoDai2, TheoNgay, MoTa) VALUES
('HDBanLe',          'HD',    8, '',      4, 1, N'Hóa đơn bán lẻ (số hiển thị theo ngày)'),
('PhieuNhapKho',     'NK',    8, 'PNK',   6, 0, N'Phiếu nhập kho'),
('PhieuXuatKho',     'XK',    8, 'PXK',   6, 0, N'Phiếu xuất kho'),
('PhieuChuyenKho',   'CK',    8, 'PCK',   6, 0, N'Phiếu chuyển kho'),
('DonDatHangMua',    'DH',    8, 'DDH',   6, 0, N'Đơn đặt hàng mua'),
('HoaDonMuaHang',    'MH',    8, 'HDM',   6, 0, N'Hóa đơn mua hàng'),
('PhieuTraHangMua',  'TH',    8, 'PTH',   6, 0, N'Phiếu trả hàng nhà cung cấp'),
('PhieuThuTien',     'TT',    8, 'PT',    6, 0, N'Phiếu thu tiền mặt'),
('PhieuThuNganHang', 'TN',    8, 'BC',    6, 0, N'Phiếu thu ngân hàng (báo có)'),
('PhieuChiTien',     'CT',    8, 'PC',    6, 0, N'Phiếu chi tiền mặt'),
('PhieuChiNganHang', 'CN',    8, 'BN',    6, 0, N'Phiếu chi ngân hàng (báo nợ)'),
('ChiNganQuy',       'NQ',    8, 'PNQ',   6, 0, N'Phiếu chi ngân quỹ'),
('KMHoaDon',         'KMHD',  6, 'KMHD',  4, 0, N'Khuyến mãi theo hóa đơn'),
('KMMaHang',         'KMMH',  6, 'KMMH',  4, 0, N'Khuyến mãi theo mã hàng'),
('KMTangHang',       'KMTH',  6, 'KMTH',  4, 0, N'Khuyến mãi tặng hàng'),
('TheVip',           'VIP',   6, 'VIP',   6, 0, N'Thẻ VIP'),
('CongNoDK',         'CNDK',  6, 'CNDK',  6, 0, N'Công nợ đầu kỳ'),
('HangHoa',          'HH',    5, '',      0, 0, N'Mã hàng hóa'),
('KH',               'KH',    5, '',      0, 0, N'Mã khách hàng'),
('NCC',              'NCC',   5, '',      0, 0, N'Mã nhà cung cấp'),
('NV',               'NV',    5, '',      0, 0, N'Mã nhân viên');
