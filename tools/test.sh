#!/bin/bash
# Zebra6 をビルドしてテストを流します。足りない環境は tools/setup.sh が整えます。
set -e
cd "$(dirname "$0")/.."
tools/setup.sh
export LANG=ja_JP.UTF-8 FONTCONFIG_FILE="$PWD/tools/fonts.conf"
xvfb-run -a dotnet test tests/Zebra6.Tests
