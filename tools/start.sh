#!/bin/bash
# Zebra6 を起動します: 環境を整え、ビルドし、Mono で利用者 (既定 admin) としてログインします。
#   tools/start.sh [利用者ID]
# 画面の無いマシンでは xvfb-run -a tools/start.sh で起動してください。
set -e
cd "$(dirname "$0")/.."
tools/setup.sh
dotnet build src/Zebra6.csproj -c Release -nologo -v q
export LANG=ja_JP.UTF-8 FONTCONFIG_FILE="$PWD/tools/fonts.conf"
exec mono src/bin/Release/net48/Zebra6.exe "${1:-admin}"
