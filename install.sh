#!/usr/bin/env bash
# Installs what a fresh Debian machine lacks to build, test and run VoiceWriting under Mono.
set -e
pkgs="mono-complete xvfb xauth fonts-ipafont-gothic ffmpeg imagemagick libxcb1"
missing=""
for p in $pkgs; do dpkg -s "$p" >/dev/null 2>&1 || missing="$missing $p"; done
if [ -n "$missing" ]; then
  export DEBIAN_FRONTEND=noninteractive
  apt-get update -qq
  apt-get install -y -qq --no-install-recommends $missing
fi
