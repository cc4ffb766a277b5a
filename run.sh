#!/usr/bin/env bash
# BelbeRel on Debian (run as root for the installs):
#   bash run.sh test    installs what is missing, builds, runs the tests on an Xvfb display
#   bash run.sh start   installs what is missing, builds and starts the program on $DISPLAY
set -euo pipefail
cd "$(dirname "$0")"
GDIPLUS=/opt/libgdiplus-nopango

install_missing() {
  local need=""
  for p in mono-devel xvfb xauth; do dpkg -s "$p" >/dev/null 2>&1 || need="$need $p"; done
  if [ -n "$need" ]; then
    apt-get update -qq
    DEBIAN_FRONTEND=noninteractive apt-get install -y -qq $need
  fi
  [ -f "$GDIPLUS/config" ] || build_gdiplus
}

# Debian's libgdiplus uses Pango, with which no PrivateFontCollection font works; rebuild it without.
build_gdiplus() {
  [ -f /etc/apt/sources.list.d/belberel-src.list ] ||
    echo "deb-src http://deb.debian.org/debian bookworm main" > /etc/apt/sources.list.d/belberel-src.list
  apt-get update -qq
  DEBIAN_FRONTEND=noninteractive apt-get install -y -qq dpkg-dev build-essential dh-autoreconf \
    libglib2.0-dev libx11-dev libxt-dev libfontconfig1-dev libfreetype6-dev libxft-dev libpng-dev \
    libjpeg-dev libtiff-dev libgif-dev libexif-dev libcairo2-dev
  local work; work=$(mktemp -d)
  (cd "$work" && apt-get source -qq libgdiplus >/dev/null && cd libgdiplus-*/ &&
    autoreconf -fi >/dev/null 2>&1 && ./configure -q && make -s -C src >/dev/null 2>&1 &&
    mkdir -p "$GDIPLUS" && cp -L src/.libs/libgdiplus.so.0 "$GDIPLUS/")
  rm -rf "$work"
  sed "s#target=\"libgdiplus.so.0\"#target=\"$GDIPLUS/libgdiplus.so.0\"#" /etc/mono/config > "$GDIPLUS/config"
}

export MONO_CONFIG="$GDIPLUS/config" LANG=ru_RU.UTF-8 DOTNET_CLI_UI_LANGUAGE=en
install_missing
case "${1:-}" in
  test)
    xvfb-run -a -s "-screen 0 1280x1024x24" dotnet test tests/BelbeRel.Tests ;;
  start)
    dotnet build src -v q -nologo
    exec mono src/bin/Debug/net48/BelbeRel.exe ;;
  *) echo "usage: bash run.sh test|start" >&2; exit 2 ;;
esac
