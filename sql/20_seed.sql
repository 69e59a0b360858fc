-- EvnoNor database: the rows the program needs to start and work (no sample business data).

SET NAMES utf8mb4;

-- ---------------------------------------------------------------------------------------------
-- System parameters. BillThamSo loads the rows with Field1 = 1 (every row here); a missing key reads
-- as "" / 0. ThamSoHeThong reads BillQLTheVip, BilllblCN8QuanTri, BillTraMon, BillTinhDinhLuongNhapKho,
-- FormatDate, FormatNumReport, CanhBaoDoanhSo, NhacNhoSinhNhat and, for IsTinhTienGio, 'TinhTienGio'.
-- ---------------------------------------------------------------------------------------------

INSERT INTO S00T_HeThong (MaTS, GiaTri, Field1, MoTa) VALUES
('PhieuTTMacDinh',             'rptPhieuThanhToan.frx', 1, N'Mẫu phiếu thanh toán mặc định'),
('SoLanInPhieu',               '1',          1, N'Số lần in phiếu thanh toán'),
('SoLanInCheBien',             '1',          1, N'Số lần in phiếu chế biến'),
('SoLanInTraMon',              '1',          1, N'Số lần in phiếu trả món'),
('TinhTienGio',                '0',          1, N'Tính tiền giờ (karaoke, khách sạn)'),
('TinhGioKhiChonBan',          '0',          1, N'Bắt đầu tính giờ khi chọn bàn'),
('LuuPhieuKhiInHD',            '0',          1, N'Lưu phiếu ngay khi in hóa đơn'),
('ChonBanMacDinh',             '0',          1, N'Tự chọn bàn trống khi gọi món không chọn bàn'),
('GhiNhanCongNo',              '0',          1, N'Ghi nhận công nợ phần chưa thanh toán'),
('GiaTriMacDinhKhachDua',      '0',          1, N'Tiền khách đưa mặc định bằng tổng tiền'),
('Message_InHoaDon',           '0',          1, N'Hỏi trước khi in hóa đơn'),
('DoanhThuTinhDenNgayHomSau',  '0',          1, N'Giờ chốt doanh thu sang ngày hôm sau (0-23)'),
('LamTronTongTien',            '0',          1, N'Làm tròn tổng tiền'),
('GhiNhanTraMon',              '0',          1, N'Ghi nhận món trả chưa in chế biến'),
('GhiNhanDoanhSoUserInHoaDon', '0',          1, N'Ghi doanh số cho người in hóa đơn'),
('ShowTraMonTrenCung',         '0',          1, N'Hiện món trả lên đầu danh sách'),
('InBillTruocKhiLuu',          '0',          1, N'Phải in hóa đơn trước khi lưu'),
('DiemQuyDoi',                 '200',        1, N'Số điểm mỗi lần quy đổi thẻ VIP'),
('FormatNumReport',            '#,##0',      1, N'Định dạng số trên báo cáo'),
('FormatDate',                 'dd/MM/yyyy', 1, N'Định dạng ngày trên báo cáo'),
('BillQLTheVip',               '1',          1, N'Quản lý khuyến mãi và thẻ VIP'),
('BilllblCN8QuanTri',          '1',          1, N'Phân hệ báo cáo quản trị'),
('BillTraMon',                 '0',          1, N'Ẩn báo cáo trả món'),
('BillTinhDinhLuongNhapKho',   '1',          1, N'Tính định lượng nguyên vật liệu'),
('CanhBaoDoanhSo',             '0',          1, N'Mức doanh số cảnh báo khách hàng'),
('NhacNhoSinhNhat',            '0',          1, N'Số ngày nhắc trước sinh nhật khách hàng');

-- Default values of the cashier screen.
INSERT INTO sys_GiaTriMacDinh (FormName, KeyCode, GiaTri, MoTa) VALUES
('S04F_HoaDonBan', 'ThoiDiemLayGiaBan',     '0',  N'0: lấy giá theo giờ mở hóa đơn, 1: theo giờ hiện tại'),
('S04F_HoaDonBan', 'GiaTriMacDinhPhutThem', '0',  N'Số phút thêm mặc định'),
('S04F_HoaDonBan', 'CK',                    '0',  N'Chiết khấu hóa đơn mặc định (%)'),
('S04F_HoaDonBan', 'LoaiThanhToan',         'TM', N'Hình thức thanh toán mặc định'),
('S04F_HoaDonBan', 'PhiPhucVu',             '0',  N'Phí phục vụ mặc định (%)'),
('S04F_HoaDonBan', 'ThueSuat',              '0',  N'Thuế suất mặc định');

-- Bill layouts: the bill (BanSao 0) and the copy for reprints (BanSao 1).
INSERT INTO sys_CauHinhPhieuThanhToan (ReportID, BanSao, NameDisplay, FileReport, DefaultFlg) VALUES
('PhieuThanhToan', 0, N'Phiếu thanh toán', 'rptPhieuThanhToan.frx', 1),
('PhieuThanhToan', 1, N'Phiếu thanh toán', 'rptPhieuThanhToan.frx', 1);

-- One row per report key passed to the report viewer.
INSERT INTO sys_Report (LoaiBaoCao, TenBaoCao, FileReport) VALUES
('S01F_BK_KiemKe',                    N'Phiếu kiểm kê kho',                          'S01F_BK_KiemKe.frx'),
('S01F_PhieuNhapKho',                 N'Phiếu nhập kho',                             'S01F_PhieuNhapKho.frx'),
('S01F_PhieuXuatKho',                 N'Phiếu xuất kho',                             'S01F_PhieuXuatKho.frx'),
('S01F_PhieuChuyenKho',               N'Phiếu chuyển kho',                           'S01F_PhieuChuyenKho.frx'),
('S03F_HoaDonMuaHang',                N'Hóa đơn mua hàng',                           'S03F_HoaDonMuaHang.frx'),
('S03F_PhieuTraHangNCC',              N'Phiếu trả hàng nhà cung cấp',                'S03F_PhieuTraHangNCC.frx'),
('S04F_HoaDonBan',                    N'Phiếu thanh toán',                           'rptPhieuThanhToan.frx'),
('S04F_ChiTietHoaDonBan',             N'Phiếu thanh toán (in lại)',                  'rptPhieuThanhToan.frx'),
('S05F_PhieuThuTien_Mat',             N'Phiếu thu tiền mặt',                         'S05F_PhieuThuTien_Mat.frx'),
('S05F_PhieuThuTien_NH',              N'Phiếu thu ngân hàng',                        'S05F_PhieuThuTien_NH.frx'),
('S05F_PhieuChiTien_Mat',             N'Phiếu chi tiền mặt',                         'S05F_PhieuChiTien_Mat.frx'),
('S05F_PhieuChiTien_NH',              N'Phiếu chi ngân hàng',                        'S05F_PhieuChiTien_NH.frx'),
('S10F_BCChiTietHangBanTheoKhuVuc',   N'Chi tiết hàng bán theo khu vực',             'S10F_BCChiTietHangBanTheoKhuVuc.frx'),
('S10F_BCChiTietHangBanTheoNhomHang', N'Chi tiết hàng bán theo nhóm hàng',           'S10F_BCChiTietHangBanTheoNhomHang.frx'),
('S10F_BCDoanhSoNhaHang',             N'Doanh số nhà hàng',                          'S10F_BCDoanhSoNhaHang.frx'),
('S10F_BCDoanhThuNhomTheoNam',        N'Doanh thu theo năm',                         'S10F_BCDoanhThuNhomTheoNam.frx'),
('S10F_BCDoanhThuNhomTheoNgay',       N'Doanh thu theo ngày',                        'S10F_BCDoanhThuNhomTheoNgay.frx'),
('S10F_BCDoanhThuNhomTheoThang',      N'Doanh thu theo tháng',                       'S10F_BCDoanhThuNhomTheoThang.frx'),
('S10F_BCDoanhThuPhong',              N'Doanh thu phòng',                            'S10F_BCDoanhThuPhong.frx'),
('S10F_BCTongHopNhaHang',             N'Tổng hợp nhà hàng',                          'S10F_BCTongHopNhaHang.frx'),
('S10F_BCTongSoGioHat',               N'Tổng số giờ hát',                            'S10F_BCTongSoGioHat.frx'),
('S10F_BC_BanHangNhomTheoKH',         N'Bán hàng theo khách hàng',                   'S10F_BC_BanHangNhomTheoKH.frx'),
('S10F_BC_ChiTietBanHangPTLaiLo',     N'Chi tiết bán hàng phân tích lãi lỗ',         'S10F_BC_ChiTietBanHangPTLaiLo.frx'),
('S10F_BC_ChiTietHangBanCoGiaVon',    N'Chi tiết hàng bán có giá vốn',               'S10F_BC_ChiTietHangBanCoGiaVon.frx'),
('S10F_BC_CongNoPhaiThuChiTiet',      N'Chi tiết công nợ phải thu',                  'S10F_BC_CongNoPhaiThuChiTiet.frx'),
('S10F_BC_CongNoPhaiThuChoKH',        N'Công nợ phải thu khách hàng',                'S10F_BC_CongNoPhaiThuChoKH.frx'),
('S10F_BC_CongNoPhaiThuTheoChungTu',  N'Công nợ phải thu theo chứng từ',             'S10F_BC_CongNoPhaiThuTheoChungTu.frx'),
('S10F_BC_CongNoPhaiThuTheoNhomKH',   N'Công nợ phải thu theo nhóm khách hàng',      'S10F_BC_CongNoPhaiThuTheoNhomKH.frx'),
('S10F_BC_CongNoPhaiTraChiTiet',      N'Chi tiết công nợ phải trả',                  'S10F_BC_CongNoPhaiTraChiTiet.frx'),
('S10F_BC_CongNoPhaiTraChoNCC',       N'Công nợ phải trả nhà cung cấp',              'S10F_BC_CongNoPhaiTraChoNCC.frx'),
('S10F_BCDoanhThuNgay',               N'Doanh thu theo ngày',                        'S10F_BCDoanhThuNgay.frx'),
('S10F_BC_CongNoPhaiTraTheoChungTu',  N'Công nợ phải trả theo chứng từ',             'S10F_BC_CongNoPhaiTraTheoChungTu.frx'),
('S10F_BC_CongNoPhaiTraTheoNhomNCC',  N'Công nợ phải trả theo nhóm nhà cung cấp',    'S10F_BC_CongNoPhaiTraTheoNhomNCC.frx'),
('S10F_BC_KetQuaKinhDoanh',           N'Kết quả kinh doanh',                         'S10F_BC_KetQuaKinhDoanh.frx'),
('S10F_BC_NhapMuaNhomTheoNCC',        N'Nhập mua theo nhà cung cấp',                 'S10F_BC_NhapMuaNhomTheoNCC.frx'),
('S10F_BC_NhapXuatTon',               N'Nhập xuất tồn',                              'S10F_BC_NhapXuatTon.frx'),
('S10F_BC_NhatKyBanHang',             N'Nhật ký bán hàng',                           'S10F_BC_NhatKyBanHang.frx'),
('S10F_BC_NhatKyMuaHang',             N'Nhật ký mua hàng',                           'S10F_BC_NhatKyMuaHang.frx'),
('S10F_BC_SoChiTietHangHoa',          N'Sổ chi tiết hàng hóa',                       'S10F_BC_SoChiTietHangHoa.frx'),
('S10F_BC_SoQuyTienMat',              N'Sổ quỹ tiền mặt',                            'S10F_BC_SoQuyTienMat.frx'),
('S10F_BC_SoQuyTienNH',               N'Sổ tiền gửi ngân hàng',                      'S10F_BC_SoQuyTienNH.frx'),
('S10F_BC_THChiPhiCuaDN',             N'Tổng hợp chi phí của doanh nghiệp',          'S10F_BC_THChiPhiCuaDN.frx'),
('S10F_BC_TheKho',                    N'Thẻ kho',                                    'S10F_BC_TheKho.frx'),
('S10F_BC_TinhHinhTH_DonHangMua',     N'Tình hình thực hiện đơn hàng mua',           'S10F_BC_TinhHinhTH_DonHangMua.frx'),
('S10F_BC_TonKho',                    N'Tồn kho',                                    'S10F_BC_TonKho.frx'),
('S10F_BC_TongHopHangNhapMua',        N'Tổng hợp hàng nhập mua',                     'S10F_BC_TongHopHangNhapMua.frx'),
('S10F_BC_TongHopHangXuatTraNCC',     N'Tổng hợp hàng xuất trả nhà cung cấp',        'S10F_BC_TongHopHangXuatTraNCC.frx'),
('S10F_BC_TraMon',                    N'Báo cáo trả món',                            'S10F_BC_TraMon.frx');

-- Company information shown on reports (to be filled in by the user).
INSERT INTO sys_Company (ID, TenCongTy, DiaChi, DienThoai, Fax, Email, MST, Website) VALUES
(1, N'Tên cửa hàng', N'Địa chỉ cửa hàng', '', '', '', '', '');

-- ---------------------------------------------------------------------------------------------
-- Master rows the code assumes.
-- ---------------------------------------------------------------------------------------------

-- Walk-in customer (default customer of every bill) and the staff row of the default user.
INSERT INTO S00T_KhachHang (MaKH, TenKH_V, TenKH_E, SuDung, NgayTao, LoaiKH, ChiTieuDoanhSo, HMCN, isCanhBaoDoanhSo) VALUES
('KhachLe', N'Khách lẻ', 'Walk-in customer', 1, NOW(), 4, 0, 0, 0),
('admin',   N'Quản trị', 'Administrator',    1, NOW(), 1, 0, 0, 0);

INSERT INTO sys_User (UserName, MaNV, HoTen, NgonNgu, SuDung) VALUES
('admin', 'admin', N'Quản trị', 'v', 1);

-- Sales warehouse of every sales line, also the default warehouse of stock vouchers.
INSERT INTO S00T_DMKho (MaKho, TenKho_V, TenKho_E, KhoMacDinh) VALUES
('KBH', N'Kho bán hàng', 'Sales warehouse', 1);

-- Payment types: cash and bank.
INSERT INTO S00T_HinhThucTT (Ma, Ten_V, Ten_E, Loai) VALUES
('TM', N'Tiền mặt',  'Cash', 'TM'),
('NH', N'Ngân hàng', 'Bank', 'NH');

-- Income code and department of deposit receipts.
INSERT INTO S00T_ChiPhi (MaPhi, TenPhi_V, TenPhi_E) VALUES
('TDCP', N'Thu tiền đặt cọc', 'Deposit');

INSERT INTO S00T_BoPhan (MaBoPhan, TenBoPhan_V, TenBoPhan_E) VALUES
('ThuNgan', N'Thu ngân', 'Cashier');

-- Tax rates (code = rate in percent).
INSERT INTO S00T_ThueSuat (MaThue, TenThue, ThueSuat) VALUES
('0',  N'Không thuế', 0),
('5',  N'Thuế 5%',    5),
('8',  N'Thuế 8%',    8),
('10', N'Thuế 10%',   10);

-- Hourly charge items (the trigger gives them their S00T_BangGia rows).
INSERT INTO S00T_NhomHang (MaNhom, TenNhom_V, TenNhom_E, MaNhomCha, MayIn, STTu) VALUES
('TienGio', N'Tiền giờ', 'Hourly charge', NULL, NULL, 0);

INSERT INTO S00T_HangHoa (MaHang, TenHang_V, TenHang_E, DVT, NhomHang, LoaiHH, CachTinhGiaVon, STTu, SuDung, TinhTonKho, HienThi, NgayTao) VALUES
('TienGio',  N'Tiền giờ',   'Hourly charge',   N'Giờ', 'TienGio', 0, 'TB', 1, 1, 0, 1, NOW()),
('TienGio2', N'Tiền giờ 2', 'Hourly charge 2', N'Giờ', 'TienGio', 0, 'TB', 2, 1, 0, 1, NOW());

-- A default area, one price list (column BG01 of S00T_BangGia) and a selling period covering the
-- whole day, linked together so every price lookup finds its price list.
INSERT INTO S00T_KhuVuc (MaKV, TenKV_V, TenKV_E, STTu, SuDung, MayIn) VALUES
('KV01', N'Khu vực 1', 'Area 1', 1, 1, NULL);

INSERT INTO S00T_DMBangGia (MaBG, TenBG_V, TenBG_E, STTu) VALUES
('BG01', N'Giá bán lẻ', 'Retail price', 1);

INSERT INTO S00T_ThoiDiem (MaThoiDiem, TenThoiDiem_V, TenThoiDiem_E, GioBD, PhutBD) VALUES
('TD01', N'Cả ngày', 'All day', 0, 0);

INSERT INTO S00T_LienKetBG (MaKV, MaThoiDiem, MaBG) VALUES
('KV01', 'TD01', 'BG01');
