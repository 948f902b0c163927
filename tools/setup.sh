#!/bin/bash
# Zebra6 を動かす環境を整えます (足りないものだけ)。
#   - Debian のパッケージ: mono-complete, xvfb, xauth, cups, printer-driver-cups-pdf, postgresql,
#     fonts-noto-cjk, fonts-ipafont-gothic, locales
#   - ロケール ja_JP.UTF-8 (日本語の日付と、UTF-8 で書く Encoding.Default のため)
#   - PostgreSQL: 127.0.0.1:5432、利用者 postgres (trust)、データベース zebra6 (無ければ db/ を読み込み、あればスキーマだけ流す)
#   - CUPS: cups-pdf の印刷キュー PDF を既定のプリンタに (印刷したページは PDF ファイルになる)
set -e
cd "$(dirname "$0")/.."

SUDO=""
[ "$(id -u)" = 0 ] || SUDO=sudo

need=""
for p in mono-complete xvfb xauth cups printer-driver-cups-pdf postgresql fonts-noto-cjk fonts-ipafont-gothic locales; do
  dpkg -s "$p" >/dev/null 2>&1 || need="$need $p"
done
if [ -n "$need" ]; then
  $SUDO apt-get update -q
  DEBIAN_FRONTEND=noninteractive $SUDO apt-get install -y -q $need
fi

if ! locale -a | grep -qi '^ja_JP.utf8$'; then
  $SUDO sed -i 's/^# *ja_JP.UTF-8 UTF-8/ja_JP.UTF-8 UTF-8/' /etc/locale.gen
  $SUDO locale-gen >/dev/null
fi

# PostgreSQL: postgres でパスワードなしに接続できなければ、使い捨てのクラスタを作って 127.0.0.1 で起動する
PGBIN=$(ls -d /usr/lib/postgresql/*/bin | sort -V | tail -1)
PGDATA=${ZEBRA6_PGDATA:-/tmp/zebra6-pg}
PSQL="psql -X -q -w -h 127.0.0.1 -U postgres"
if ! $PSQL -d postgres -c "select 1" >/dev/null 2>&1; then
  # パッケージが起動した Debian のクラスタが 5432 を使っていれば止める
  pg_lsclusters -h 2>/dev/null | awk '$4 == "online" { print $1, $2 }' | while read -r ver name; do
    $SUDO pg_ctlcluster "$ver" "$name" stop || true
  done
  as_pg() { if [ "$(id -u)" = 0 ]; then su postgres -s /bin/sh -c "$*"; else sh -c "$*"; fi; }
  rm -rf "$PGDATA"
  mkdir -p "$PGDATA"
  [ "$(id -u)" = 0 ] && chown postgres "$PGDATA"
  as_pg "'$PGBIN/initdb' -D '$PGDATA' -U postgres -A trust -E UTF8 --locale=C.UTF-8" >/dev/null
  as_pg "'$PGBIN/pg_ctl' -D '$PGDATA' -o \"-c listen_addresses=127.0.0.1 -p 5432 -k /tmp\" -l '$PGDATA/log' -w start" >/dev/null
fi
if [ -z "$($PSQL -d postgres -tAc "select 1 from pg_database where datname = 'zebra6'")" ]; then
  $PSQL -d postgres -c "create database zebra6"
  $PSQL -d zebra6 -v ON_ERROR_STOP=1 -f db/schema.sql -f db/sample.sql >/dev/null
else
  # スキーマは create table if not exists だけなので、前からあるデータベースにも流して足りない表を作る
  PGOPTIONS="-c client_min_messages=warning" $PSQL -d zebra6 -v ON_ERROR_STOP=1 -f db/schema.sql >/dev/null
fi

# CUPS と PDF プリンタ (プリンタが無いと PrinterSettings.PaperSizes が例外を出す)
if ! lpstat -r 2>/dev/null | grep -q "is running"; then
  $SUDO cupsd
  for i in $(seq 1 20); do lpstat -r 2>/dev/null | grep -q "is running" && break; sleep 0.5; done
fi
if ! lpstat -p PDF >/dev/null 2>&1; then
  $SUDO lpadmin -p PDF -E -v cups-pdf:/ -m lsb/usr/cups-pdf/CUPS-PDF_opt.ppd
fi
$SUDO lpadmin -d PDF
