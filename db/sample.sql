-- Zebra6 の見本データです。流すたびに見本の状態に戻します。

begin;

select lo_unlink(oid) from pg_largeobject_metadata;

delete from user_main;
insert into user_main (user_id, shimei, level) values
  ('admin', '管理者', 1),
  ('user3', '一般利用者', 3);

delete from kijyunbi;
insert into kijyunbi (user_id, kijyunbi) values
  ('admin', '2026-04-01'),
  ('user3', '2026-04-01');

delete from user_log;

-- タブごとの表 (使わない表は use = false)
delete from info_table;
insert into info_table (table_no, name_e, name_j, use, level_2_r, level_2_w, level_3_r, level_3_w, level_4_r, level_4_w, level_5_r, level_5_w) values
  (1, 'kmaster', '個人', true, true, false, true, false, true, false, false, false),
  (2, 'kaddr', '住所', true, true, true, true, true, false, false, false, false),
  (3, 'khaizoku', '配属', true, true, true, true, false, false, false, false, false),
  (4, 'kyakusyoku', '役職', false, false, false, false, false, false, false, false, false),
  (5, 'kshikaku', '資格', true, true, true, true, false, true, false, false, false),
  (6, 'kkazoku', '家族', true, true, true, true, false, false, false, false, false),
  (7, 'kmenkyo', '免許', false, false, false, false, false, false, false, false, false),
  (8, 'kgakureki', '学歴', false, false, false, false, false, false, false, false, false),
  (9, 'kkenshin', '健診', false, false, false, false, false, false, false, false, false),
  (10, 'kbangou', '番号', false, false, false, false, false, false, false, false, false),
  (11, 'kshinkoku', '申告', false, false, false, false, false, false, false, false, false),
  (12, 'kkouka', '考課', false, false, false, false, false, false, false, false, false),
  (13, 'kmoney', '給与', true, false, false, false, false, false, false, false, false),
  (14, 'kfree1', '', false, false, false, false, false, false, false, false, false),
  (15, 'kfree2', '', false, false, false, false, false, false, false, false, false),
  (16, 'kfree3', '', false, false, false, false, false, false, false, false, false),
  (17, 'kfree4', '', false, false, false, false, false, false, false, false, false),
  (18, 'kfree5', '', false, false, false, false, false, false, false, false, false),
  (19, 'kfree6', '', false, false, false, false, false, false, false, false, false),
  (20, 'kfree7', '', false, false, false, false, false, false, false, false, false),
  (21, 'kfree8', '', false, false, false, false, false, false, false, false, false),
  (22, 'kcalc', '', false, false, false, false, false, false, false, false, false);

delete from info_field;
insert into info_field (table_no, field_no, name_e, name_j, data_type, data_size, sansyou_table, is_keyfield, orderby, ime_on, width, height) values
  (1, 1, 'kojin_cd', '個人コード', 'text', 10, '', true, 0, false, 0, 0),
  (1, 2, 'sei', '姓', 'text', 20, '', false, 0, true, 0, 0),
  (1, 3, 'mei', '名', 'text', 20, '', false, 0, true, 0, 0),
  (1, 4, 'ksei', '姓カナ', 'text', 20, '', false, 0, true, 0, 0),
  (1, 5, 'kmei', '名カナ', 'text', 20, '', false, 0, true, 0, 0),
  (1, 6, 'rsei', '英字姓', 'text', 20, '', false, 0, false, 0, 0),
  (1, 7, 'rmei', '英字名', 'text', 20, '', false, 0, false, 0, 0),
  (1, 8, 'sex', '性別', 'integer', 0, 'meisyou_master', false, 0, false, 0, 0),
  (1, 9, 'birthday', '生年月日', 'date', 0, '', false, 0, false, 0, 0),
  (1, 10, 'ageyy', '年齢', 'integer', 3, '', false, 0, false, 0, 0),
  (1, 11, 'agemm', '年齢月', 'integer', 2, '', false, 0, false, 0, 0),
  (1, 12, 'joindate', '入社日', 'date', 0, '', false, 0, false, 0, 0),
  (1, 13, 'keizokuyy', '勤続年数', 'integer', 3, '', false, 0, false, 0, 0),
  (1, 14, 'keizokumm', '勤続月数', 'integer', 2, '', false, 0, false, 0, 0),
  (1, 15, 'quitdate', '退職日', 'date', 0, '', false, 0, false, 0, 0),
  (1, 16, 'quitreason', '退職理由', 'text', 40, '', false, 0, true, 0, 0),
  (1, 17, 'syain_kubun', '社員区分', 'integer', 0, 'meisyou_master', false, 0, false, 0, 0),
  (1, 18, 'join_kubun', '雇用形態', 'integer', 0, 'meisyou_master', false, 0, false, 0, 0),
  (1, 19, 'mail', 'メール', 'text', 60, '', false, 0, false, 0, 0),
  (1, 20, 'image_face', '顔写真', 'oid', 0, '', false, 0, false, 120, 160),
  (2, 1, 'kojin_cd', '個人コード', 'text', 10, '', true, 0, false, 0, 0),
  (2, 2, 'eda', '', 'integer', 0, '', true, 0, false, 0, 0),
  (2, 3, 'user_order', '並び順', 'integer', 3, '', false, 1, false, 0, 0),
  (2, 4, 'yubin', '郵便番号', 'text', 8, '', false, 0, false, 0, 0),
  (2, 5, 'jyusyo', '住所', 'text', 40, '', false, 0, true, 0, 0),
  (2, 6, 'tel', '電話番号', 'text', 15, '', false, 0, false, 0, 0),
  (3, 1, 'kojin_cd', '個人コード', 'text', 10, '', true, 0, false, 0, 0),
  (3, 2, 'eda', '', 'integer', 0, '', true, 0, false, 0, 0),
  (3, 3, 'user_order', '並び順', 'integer', 3, '', false, 1, false, 0, 0),
  (3, 4, 'hatsureibi', '発令日', 'date', 0, '', false, 0, false, 0, 0),
  (3, 5, 'haizoku1', '所属１', 'integer', 0, 'haizoku_master', false, 0, false, 0, 0),
  (3, 6, 'haizoku2', '所属２', 'integer', 0, 'haizoku_master', false, 0, false, 0, 0),
  (3, 7, 'haizoku3', '所属３', 'integer', 0, 'haizoku_master', false, 0, false, 0, 0),
  (3, 8, 'idou', '異動区分', 'integer', 0, 'meisyou_master', false, 0, false, 0, 0),
  (3, 9, 'kennin', '兼任', 'boolean', 0, '', false, 0, false, 0, 0),
  (5, 1, 'kojin_cd', '個人コード', 'text', 10, '', true, 0, false, 0, 0),
  (5, 2, 'eda', '', 'integer', 0, '', true, 0, false, 0, 0),
  (5, 3, 'user_order', '並び順', 'integer', 3, '', false, 1, false, 0, 0),
  (5, 4, 'shikaku', '資格名', 'text', 30, '', false, 0, true, 0, 0),
  (5, 5, 'syutokubi', '取得日', 'date', 0, '', false, 0, false, 0, 0),
  (6, 1, 'kojin_cd', '個人コード', 'text', 10, '', true, 0, false, 0, 0),
  (6, 2, 'eda', '', 'integer', 0, '', true, 0, false, 0, 0),
  (6, 3, 'user_order', '並び順', 'integer', 3, '', false, 1, false, 0, 0),
  (6, 4, 'sei', '姓', 'text', 20, '', false, 0, true, 0, 0),
  (6, 5, 'mei', '名', 'text', 20, '', false, 0, true, 0, 0),
  (6, 6, 'ksei', '姓カナ', 'text', 20, '', false, 0, true, 0, 0),
  (6, 7, 'zokugara', '続柄', 'integer', 0, 'meisyou_master', false, 0, false, 0, 0),
  (6, 8, 'birthday', '生年月日', 'date', 0, '', false, 0, false, 0, 0),
  (6, 9, 'ageyy', '年齢', 'integer', 3, '', false, 0, false, 0, 0),
  (6, 10, 'agemm', '年齢月', 'integer', 2, '', false, 0, false, 0, 0),
  (6, 11, 'doukyo', '同居', 'boolean', 0, '', false, 0, false, 0, 0),
  (13, 1, 'kojin_cd', '個人コード', 'text', 10, '', true, 0, false, 0, 0),
  (13, 2, 'eda', '', 'integer', 0, '', true, 0, false, 0, 0),
  (13, 3, 'user_order', '並び順', 'integer', 3, '', false, 1, false, 0, 0),
  (13, 4, 'shikyubi', '支給日', 'date', 0, '', false, 0, false, 0, 0),
  (13, 5, 'kihonkyu', '基本給', 'numeric', 10, '', false, 0, false, 0, 0),
  (13, 6, 'teate', '手当', 'numeric', 10, '', false, 0, false, 0, 0),
  (13, 7, 'biko', '備考', 'text', 40, '', false, 0, true, 0, 0);

delete from meisyou_master;
insert into meisyou_master (table_no, field_no, item_no, item_name) values
  (1, 8, 1, '男性'),
  (1, 8, 2, '女性'),
  (1, 17, 1, '一般'),
  (1, 17, 2, '主任'),
  (1, 17, 3, '課長'),
  (1, 18, 1, '正社員'),
  (1, 18, 2, '契約社員'),
  (1, 18, 3, 'パート'),
  (3, 8, 1, '入社'),
  (3, 8, 2, '異動'),
  (3, 8, 3, '昇格'),
  (6, 7, 1, '配偶者'),
  (6, 7, 2, '子'),
  (6, 7, 3, '父'),
  (6, 7, 4, '母');

delete from haizoku_master;
insert into haizoku_master (haizoku_no, parent_haizoku_no, haizoku_name, haizoku_addr, haizoku_tel, haizoku_naisen) values
  (1, 0, '本社', '東京都千代田区丸の内1-1', '03-1111-1111', '100'),
  (2, 0, '大阪支店', '大阪府大阪市北区梅田1-1', '06-2222-2222', '200'),
  (11, 1, '総務部', '', '', '110'),
  (12, 1, '営業部', '', '', '120'),
  (21, 2, '支店営業部', '', '', '210'),
  (111, 11, '総務課', '', '', '111'),
  (121, 12, '営業一課', '', '', '121'),
  (122, 12, '営業二課', '', '', '122'),
  (211, 21, '支店営業課', '', '', '211');

delete from kmaster;
insert into kmaster (kojin_cd, sei, mei, ksei, kmei, rsei, rmei, sex, birthday, ageyy, agemm, joindate, keizokuyy, keizokumm, quitdate, quitreason, syain_kubun, join_kubun, mail, image_face) values
  ('1001', '山田', '太郎', 'ヤマダ', 'タロウ', 'Yamada', 'Taro', 1, '1980-05-10', 45, 10, '2005-04-01', 21, 0, '1900-01-01', '', 2, 1, 'yamada@example.jp', 0),
  ('1002', '佐藤', '花子', 'サトウ', 'ハナコ', 'Sato', 'Hanako', 2, '1990-11-03', 35, 4, '2015-04-01', 11, 0, '1900-01-01', '', 1, 1, 'sato@example.jp', 0),
  ('1003', '鈴木', '一郎', 'スズキ', 'イチロウ', 'Suzuki', 'Ichiro', 1, '1975-02-20', 51, 1, '1998-04-01', 28, 0, '1900-01-01', '', 3, 1, 'suzuki@example.jp', 0),
  ('1004', '高橋', '美咲', 'タカハシ', 'ミサキ', 'Takahashi', 'Misaki', 2, '2000-07-15', 25, 8, '2022-10-01', 3, 6, '1900-01-01', '', 1, 2, 'takahashi@example.jp', 0);

delete from kaddr;
insert into kaddr (kojin_cd, eda, user_order, yubin, jyusyo, tel) values
  ('1001', 1, 1, '100-0001', '東京都千代田区千代田1-1', '03-1234-5678'),
  ('1002', 1, 1, '530-0001', '大阪府大阪市北区梅田2-2', '06-1234-5678');

delete from khaizoku;
insert into khaizoku (kojin_cd, eda, user_order, hatsureibi, haizoku1, haizoku2, haizoku3, idou, kennin) values
  ('1001', 1, 1, '2005-04-01', 1, 11, 111, 1, false),
  ('1001', 2, 2, '2015-04-01', 1, 12, 121, 2, false),
  ('1002', 1, 1, '2015-04-01', 2, 21, 211, 1, false);

delete from kshikaku;
insert into kshikaku (kojin_cd, eda, user_order, shikaku, syutokubi) values
  ('1001', 1, 2, '簿記２級', '2010-06-01'),
  ('1001', 2, 1, '英検１級', '2003-03-01'),
  ('1002', 1, 1, '秘書検定', '2012-11-20');

delete from kkazoku;
insert into kkazoku (kojin_cd, eda, user_order, sei, mei, ksei, zokugara, birthday, ageyy, agemm, doukyo) values
  ('1001', 1, 1, '山田', '花江', 'ヤマダ', 1, '1982-01-01', 44, 3, true);

delete from kmoney;
insert into kmoney (kojin_cd, eda, user_order, shikyubi, kihonkyu, teate, biko) values
  ('1001', 1, 1, '2026-04-25', 300000, 20000, ''),
  ('1002', 1, 1, '2026-04-25', 250000, 15000, '');

delete from kensaku_kekka;
insert into kensaku_kekka (user_id, kojin_cd) values
  ('admin', '1002'),
  ('admin', '1003'),
  ('user3', '1001');

delete from kensaku_master;
insert into kensaku_master (kensaku_no, user_id, kensaku_mei, share) values
  (1, 'admin', '東京勤務', false),
  (2, 'user3', '共有の条件', true),
  (3, 'user3', '自分だけの条件', false),
  (4, 'admin', '全社共有', true);

delete from klist_items;
insert into klist_items (user_id, pos, table_no, field_no) values
  ('admin', 1, 1, 1),
  ('admin', 2, 1, 2),
  ('admin', 3, 1, 3),
  ('admin', 4, 5, 4),
  ('admin', 5, 3, 5),
  ('admin', 6, 1, 8),
  ('user3', 1, 1, 1),
  ('user3', 2, 1, 2),
  ('user3', 3, 1, 3);

-- 名簿: レター縦 (Mono の用紙一覧で種類の分かる用紙)、データ枠 350 x 200 (1 ページ 2 列 4 段)、姓カナ順
delete from print_meisai;
delete from print_design;
insert into print_design (print_design_no, print_design_name, user_id, paper_kind, margin_top, margin_bottom, margin_left, margin_right, landscape, header_height, footer_height, data_width, data_height) values
  (1, '社員名簿', 'admin', 'Letter', 50, 50, 50, 50, false, 100, 50, 350, 200),
  (2, '給与一覧', 'user3', 'Letter', 50, 50, 50, 50, false, 0, 0, 700, 100);

insert into print_meisai (print_design_no, data_row_no, data_type, table_no, field_no, data_string, data_rect_x, data_rect_y, data_rect_width, data_rect_height, data_font_name, data_font_size, data_color, data_line_width, data_line_type, data_point_x1, data_point_y1, data_point_x2, data_point_y2, rireki, draw_area, orderby, resizable) values
  (1, 1, 'Label', 0, 0, '社員名簿', 10, 10, 400, 60, 'ＭＳ ゴシック', 20, 'Black', 1, 'Solid', 0, 0, 0, 0, '', 'header', 0, false),
  (1, 2, 'Line', 0, 0, '', 0, 0, 0, 0, '', 0, 'Black', 2, 'Solid', 0, 90, 750, 90, '', 'header', 0, false),
  (1, 3, 'Data', 1, 1, '個人.個人コード', 10, 10, 150, 30, 'ＭＳ ゴシック', 10, 'Black', 1, 'Solid', 0, 0, 0, 0, '', 'data', 0, false),
  (1, 4, 'Data', 1, 2, '個人.姓', 10, 50, 150, 30, 'ＭＳ ゴシック', 12, 'Black', 1, 'Solid', 0, 0, 0, 0, '', 'data', 0, false),
  (1, 5, 'Data', 1, 4, '個人.姓カナ', 170, 10, 150, 30, 'ＭＳ ゴシック', 10, 'Black', 1, 'Solid', 0, 0, 0, 0, '', 'data', 1, false),
  (1, 6, 'Data', 5, 4, '資格.資格名', 10, 90, 220, 60, 'ＭＳ ゴシック', 24, 'Black', 1, 'Solid', 0, 0, 0, 0, 'all', 'data', 0, true),
  (1, 7, 'Image', 1, 20, '個人.顔写真', 250, 50, 90, 120, 'ＭＳ ゴシック', 8, 'Black', 1, 'Solid', 0, 0, 0, 0, '', 'data', 0, false),
  (1, 8, 'Data', 1, 2, '個人.姓', 450, 10, 200, 40, 'ＭＳ ゴシック', 12, 'Black', 1, 'Solid', 0, 0, 0, 0, '', 'header', 0, false),
  (1, 9, 'Label', 0, 0, '社外秘', 10, 10, 300, 30, 'ＭＳ ゴシック', 10, 'Gray', 1, 'Solid', 0, 0, 0, 0, '', 'footer', 0, false),
  (2, 1, 'Data', 1, 2, '個人.姓', 10, 10, 150, 30, 'ＭＳ ゴシック', 12, 'Black', 1, 'Solid', 0, 0, 0, 0, '', 'data', 0, false),
  (2, 2, 'Data', 13, 5, '給与.基本給', 200, 10, 150, 30, 'ＭＳ ゴシック', 12, 'Black', 1, 'Solid', 0, 0, 0, 0, 'last', 'data', 0, false);

commit;
