-- Zebra6 のテーブル定義です。何度流してもかまいません (既存のテーブルはそのまま残ります)。

-- 利用者と権限レベル (1 が管理者、2 から 5 は info_table のフラグで制限されます)
create table if not exists user_main (
  user_id text primary key,
  shimei  text not null default '',
  level   integer not null default 5
);

-- 利用者ごとの基準日 (年齢・勤続年数の計算に使います)
create table if not exists kijyunbi (
  user_id  text primary key,
  kijyunbi date not null
);

-- 操作ログ
create table if not exists user_log (
  nichiji  timestamp not null,
  user_id  text,
  tanmatsu text,
  koui     text
);

-- 表の定義 (table_no は個人データメンテナンスのタブの並び順です)
create table if not exists info_table (
  table_no  integer primary key,
  name_e    text not null,
  name_j    text not null default '',
  use       boolean not null default false,
  level_2_r boolean not null default false,
  level_2_w boolean not null default false,
  level_3_r boolean not null default false,
  level_3_w boolean not null default false,
  level_4_r boolean not null default false,
  level_4_w boolean not null default false,
  level_5_r boolean not null default false,
  level_5_w boolean not null default false
);

-- 項目の定義 (data_type は text, integer, numeric, date, boolean, oid のいずれかです)
create table if not exists info_field (
  table_no      integer not null,
  field_no      integer not null,
  name_e        text not null,
  name_j        text not null default '',
  data_type     text not null default 'text',
  data_size     integer not null default 0,
  sansyou_table text not null default '',
  is_keyfield   boolean not null default false,
  orderby       integer not null default 0,
  ime_on        boolean not null default false,
  width         integer not null default 0,
  height        integer not null default 0,
  primary key (table_no, field_no)
);

-- コード項目の名称
create table if not exists meisyou_master (
  table_no  integer not null,
  field_no  integer not null,
  item_no   integer not null,
  item_name text not null,
  primary key (table_no, field_no, item_no)
);

-- 配属 (parent_haizoku_no が 0 なら最上位)
create table if not exists haizoku_master (
  haizoku_no        integer primary key,
  parent_haizoku_no integer not null default 0,
  haizoku_name      text not null default '',
  haizoku_addr      text not null default '',
  haizoku_tel       text not null default '',
  haizoku_naisen    text not null default ''
);

-- 個人マスタ (列の並びは info_field の field_no 1 から 20 と同じです)
create table if not exists kmaster (
  kojin_cd    text primary key,
  sei         text,
  mei         text,
  ksei        text,
  kmei        text,
  rsei        text,
  rmei        text,
  sex         integer,
  birthday    date,
  ageyy       integer,
  agemm       integer,
  joindate    date,
  keizokuyy   integer,
  keizokumm   integer,
  quitdate    date,
  quitreason  text,
  syain_kubun integer,
  join_kubun  integer,
  mail        text,
  image_face  oid
);

-- 履歴の表 (kojin_cd と eda がキー、user_order が並び順)
create table if not exists kaddr (
  kojin_cd   text not null,
  eda        integer not null,
  user_order integer,
  yubin      text,
  jyusyo     text,
  tel        text,
  primary key (kojin_cd, eda)
);

create table if not exists khaizoku (
  kojin_cd   text not null,
  eda        integer not null,
  user_order integer,
  hatsureibi date,
  haizoku1   integer,
  haizoku2   integer,
  haizoku3   integer,
  idou       integer,
  kennin     boolean,
  primary key (kojin_cd, eda)
);

create table if not exists kshikaku (
  kojin_cd   text not null,
  eda        integer not null,
  user_order integer,
  shikaku    text,
  syutokubi  date,
  primary key (kojin_cd, eda)
);

create table if not exists kkazoku (
  kojin_cd   text not null,
  eda        integer not null,
  user_order integer,
  sei        text,
  mei        text,
  ksei       text,
  zokugara   integer,
  birthday   date,
  ageyy      integer,
  agemm      integer,
  doukyo     boolean,
  primary key (kojin_cd, eda)
);

create table if not exists kmoney (
  kojin_cd   text not null,
  eda        integer not null,
  user_order integer,
  shikyubi   date,
  kihonkyu   numeric(12, 0),
  teate      numeric(12, 0),
  biko       text,
  primary key (kojin_cd, eda)
);

-- 使っていない表 (info_table の use が false)。個人の削除はこれらの表からも消す
create table if not exists kyakusyoku (kojin_cd text not null, eda integer not null, primary key (kojin_cd, eda));
create table if not exists kmenkyo (kojin_cd text not null, eda integer not null, primary key (kojin_cd, eda));
create table if not exists kgakureki (kojin_cd text not null, eda integer not null, primary key (kojin_cd, eda));
create table if not exists kkenshin (kojin_cd text not null, eda integer not null, primary key (kojin_cd, eda));
create table if not exists kbangou (kojin_cd text not null, eda integer not null, primary key (kojin_cd, eda));
create table if not exists kshinkoku (kojin_cd text not null, eda integer not null, primary key (kojin_cd, eda));
create table if not exists kkouka (kojin_cd text not null, eda integer not null, primary key (kojin_cd, eda));
create table if not exists kfree1 (kojin_cd text not null, eda integer not null, primary key (kojin_cd, eda));
create table if not exists kfree2 (kojin_cd text not null, eda integer not null, primary key (kojin_cd, eda));
create table if not exists kfree3 (kojin_cd text not null, eda integer not null, primary key (kojin_cd, eda));
create table if not exists kfree4 (kojin_cd text not null, eda integer not null, primary key (kojin_cd, eda));
create table if not exists kfree5 (kojin_cd text not null, eda integer not null, primary key (kojin_cd, eda));
create table if not exists kfree6 (kojin_cd text not null, eda integer not null, primary key (kojin_cd, eda));
create table if not exists kfree7 (kojin_cd text not null, eda integer not null, primary key (kojin_cd, eda));
create table if not exists kfree8 (kojin_cd text not null, eda integer not null, primary key (kojin_cd, eda));
create table if not exists kcalc (kojin_cd text not null, eda integer not null, primary key (kojin_cd, eda));

-- 検索結果と検索条件
create table if not exists kensaku_kekka (
  user_id  text not null,
  kojin_cd text not null
);

create table if not exists kensaku_master (
  kensaku_no  integer primary key,
  user_id     text not null,
  kensaku_mei text not null default '',
  share       boolean not null default false
);

-- 個人データ一覧の表示項目
create table if not exists klist_items (
  user_id  text not null,
  pos      integer not null,
  table_no integer not null,
  field_no integer not null
);

-- 帳票レイアウト
create table if not exists print_design (
  print_design_no   integer primary key,
  print_design_name text not null default '',
  user_id           text not null,
  paper_kind        text not null default 'Letter',
  margin_top        integer not null default 100,
  margin_bottom     integer not null default 100,
  margin_left       integer not null default 100,
  margin_right      integer not null default 100,
  landscape         boolean not null default false,
  header_height     integer not null default 0,
  footer_height     integer not null default 0,
  data_width        integer not null default 0,
  data_height       integer not null default 0
);

-- 帳票レイアウトの明細 (data_type は Data, Label, Line, Image, ExtImageFile)
create table if not exists print_meisai (
  print_design_no  integer not null,
  data_row_no      integer not null,
  data_type        text not null,
  table_no         integer not null default 0,
  field_no         integer not null default 0,
  format           text not null default '',
  data_string      text not null default '',
  data_rect_x      real not null default 0,
  data_rect_y      real not null default 0,
  data_rect_width  real not null default 0,
  data_rect_height real not null default 0,
  data_font_name   text not null default '',
  data_font_size   integer not null default 0,
  data_color       text not null default 'Black',
  data_line_width  integer not null default 1,
  data_line_type   text not null default 'Solid',
  data_point_x1    real not null default 0,
  data_point_y1    real not null default 0,
  data_point_x2    real not null default 0,
  data_point_y2    real not null default 0,
  selected         boolean not null default false,
  rireki           text not null default '',
  draw_area        text not null default '',
  orderby          integer not null default 0,
  resizable        boolean not null default false,
  primary key (print_design_no, data_row_no)
);
