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
  # deb-src from the machine's own apt entries: deb822 files get the type, one-line files a twin line.
  sed -i 's/^Types: deb$/Types: deb deb-src/' /etc/apt/sources.list.d/*.sources 2>/dev/null || true
  local f
  for f in /etc/apt/sources.list /etc/apt/sources.list.d/*.list; do
    [ -f "$f" ] && ! grep -q '^deb-src ' "$f" && sed -i '/^deb /{p;s/^deb /deb-src /}' "$f" || true
  done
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

install_missing
# Only now: apt and the Mono packages' scripts need the machine's own environment.
export MONO_CONFIG="$GDIPLUS/config" LANG=ru_RU.UTF-8 DOTNET_CLI_UI_LANGUAGE=en
case "${1:-}" in
  test)
    xvfb-run -a -s "-screen 0 1280x1024x24" dotnet test tests/BelbeRel.Tests ;;
  start)
    dotnet build src -v q -nologo
    exec mono src/bin/Debug/net48/BelbeRel.exe ;;
  *) echo "usage: bash run.sh test|start" >&2; exit 2 ;;
esac
