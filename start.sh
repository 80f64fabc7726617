#!/usr/bin/env bash
# Starts VoiceWriting under Mono (build first with ./test.sh or dotnet build VoiceWriting.slnx).
cd "$(dirname "$0")"
export MONO_IOMAP=all
exec mono bin/VoiceWriting.exe "$@"
