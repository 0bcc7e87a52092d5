#!/bin/sh
# Stands in for winrm.cmd, the Windows program that sets the WinRM (Windows Remote Management)
# configuration of the machine; it does not exist here. The configuration tool (DefaultCommand)
# runs it from PATH as
#     winrm.cmd s winrm/config/Client @{NetworkDelayms="6000"}
# (Mono hands the value over without its quotes). Only that form is taken: "s" sets one setting of
# one resource. The setting is recorded in winrm.settings beside this file, one line
# "<resource> <Name>=<value>" a setting (a later call for the same resource and name replaces its
# line), and the exit code is 0. Any other form prints why and exits 1.

refuse() {
    echo "winrm.cmd (stand-in): $1; only: winrm.cmd s <resource> @{Name=\"value\"}" >&2
    exit 1
}

[ "$#" -eq 3 ] || refuse "3 arguments expected, $# given"
[ "$1" = s ] || refuse "operation '$1' is not served"
resource=$2
case $resource in
    '' | *[!A-Za-z0-9/]*) refuse "resource '$resource' is not a resource path such as winrm/config/Client" ;;
esac
setting=$(printf '%s\n' "$3" | sed -n \
    -e 's/^@{\([A-Za-z][A-Za-z0-9]*\)="\([^";{}]*\)"}$/\1=\2/p' \
    -e 's/^@{\([A-Za-z][A-Za-z0-9]*\)=\([^";{}]*\)}$/\1=\2/p')
[ -n "$setting" ] || refuse "'$3' is not one setting @{Name=\"value\"}"

record="$(dirname "$0")/winrm.settings"
touch "$record" || exit 1
awk -v key="$resource ${setting%%=*}=" 'index($0, key) != 1' "$record" > "$record.new" &&
    echo "$resource $setting" >> "$record.new" &&
    mv "$record.new" "$record"
