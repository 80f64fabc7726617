#!/usr/bin/env bash
# Builds everything and runs all tests under Mono and Xvfb.
set -eo pipefail
cd "$(dirname "$0")"
dotnet build VoiceWriting.slnx -nologo -v q
export MONO_REGISTRY_PATH=$(mktemp -d)
export MONO_IOMAP=all
# the Windows fonts the forms name resolve to an installed font of the same metrics
export FONTCONFIG_FILE="$PWD/VoiceWriting/fonts.conf"
runner=$(ls ~/.nuget/packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe)
cd bin
xvfb-run -a -s "-screen 0 1280x1024x24" mono "$runner" Tests.dll -noshadow "$@" | tee "$MONO_REGISTRY_PATH/test.log"
# the plain closing line
sed -n 's/.*Total: \([0-9]*\), Errors: \([0-9]*\), Failed: \([0-9]*\), Skipped: \([0-9]*\).*/\1 \2 \3 \4/p' "$MONO_REGISTRY_PATH/test.log" |
  awk '{t+=$1; e+=$2; f+=$3; s+=$4} END {printf "%d passed, %d failed, %d skipped\n", t-e-f-s, e+f, s}'
