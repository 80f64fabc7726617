#!/usr/bin/env bash
# Starts VoiceWriting under Mono (build first: ./test.sh, or dotnet build VoiceWriting.slnx).
cd "$(dirname "$0")"
export MONO_IOMAP=all
# the Windows fonts the forms name resolve to an installed font of the same metrics
export FONTCONFIG_FILE="$PWD/VoiceWriting/fonts.conf"
# the browser stand-in (IExplore.exe) and the other stand-in programs
export PATH="$PWD/stubs/bin:$PATH"
# HKLM settings: Mono keeps them in files; a user who is not root keeps them in a folder of his own
if [ "$(id -u)" != 0 ] && [ -z "$MONO_REGISTRY_PATH" ]; then
  export MONO_REGISTRY_PATH="$HOME/.config/VoiceWriting/registry"
fi
# the music folder the program opens first, and the installer's settings that are still absent
mkdir -p "$HOME/Music"
grep -v '^#' VoiceWriting/settings.seed | csharp -r:bin/CommonSource.dll -e '
  var r = CommonSource.RegistryManager.GetInstance();
  string line;
  while ((line = System.Console.ReadLine()) != null) {
    var f = line.Split(new[] { (char)32 }, System.StringSplitOptions.RemoveEmptyEntries);
    if (f.Length < 4) continue;
    var c = (CommonSource.RegistryManager.Category)System.Enum.Parse(typeof(CommonSource.RegistryManager.Category), f[0]);
    var k = (CommonSource.RegistryManager.Kind)System.Enum.Parse(typeof(CommonSource.RegistryManager.Kind), f[1]);
    if (r.RegistryRead(c, k, f[2]) == null) r.RegistryWrite(c, k, f[2], f[3]);
  }' >/dev/null
exec mono bin/VoiceWriting.exe "$@"
