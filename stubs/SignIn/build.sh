#!/bin/sh
# Builds the stand-in of the Windows sign-in (signin.c: LogonUserW, CloseHandle) into a bin folder
# that holds Obrotro.Dmc.Common.dll, and writes Obrotro.Dmc.Common.dll.config there: Mono's dllmap
# sending that assembly's calls to advapi32.dll and kernel32.dll to the library (absolute path, so
# it also holds for ASP.NET's shadow copies). Needs a C compiler (cc or $CC).
# Usage: stubs/SignIn/build.sh <bin folder>
set -e
out=$(cd "${1:?usage: build.sh <bin folder>}" && pwd)
here=$(cd "$(dirname "$0")" && pwd)
${CC:-cc} -shared -fPIC -O2 -o "$out/libSignInStandIn.so" "$here/signin.c"
cat > "$out/Obrotro.Dmc.Common.dll.config" <<EOF
<?xml version="1.0" encoding="utf-8"?>
<!-- Written by stubs/SignIn/build.sh: the Windows sign-in calls of Obrotro.Dmc.Common go to its stand-in. -->
<configuration>
  <dllmap dll="advapi32.dll" target="$out/libSignInStandIn.so" />
  <dllmap dll="kernel32.dll" target="$out/libSignInStandIn.so" />
</configuration>
EOF
