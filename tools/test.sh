#!/bin/bash
# Zebra6 をビルドしてテストを流します。足りない環境は tools/setup.sh が整えます。
set -e -o pipefail
cd "$(dirname "$0")/.."
tools/setup.sh
export LANG=ja_JP.UTF-8 FONTCONFIG_FILE="$PWD/tools/fonts.conf"
log=$(mktemp)
trap 'rm -f "$log"' EXIT
xvfb-run -a dotnet test tests/Zebra6.Tests 2>&1 | tee "$log" && exit 0
# X サーバは動いているのに、テストのホストの Mono (XplatUI の初期化) だけがまれにつながらず、
# 以後のテストがみな "Could not open display" で失敗することがある。原因はつかめていないので、
# そのときに限りもう一度流す。ほかの失敗はそのまま失敗にする
grep -q "Could not open display" "$log" || exit 1
xvfb-run -a dotnet test tests/Zebra6.Tests
