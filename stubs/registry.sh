#!/bin/sh
# Stand-in for a Windows machine's registry: prepares Mono's own registry with the two keys that
# IE Proxy Switch uses. The Internet Settings key is created empty where it is missing (values
# already there, ProxyEnable and ProxyServer, are kept); htmlfile's open command names stubs/browser.
set -e
stubs=$(cd "$(dirname "$0")" && pwd)
mkdir -p "$HOME/.mono/registry/CurrentUser/software/microsoft/windows/currentversion/internet settings"
command="${MONO_REGISTRY_PATH:-/etc/mono/registry}/ClassesRoot/htmlfile/shell/open/command"
mkdir -p "$command"
echo "<values><value name=\"\" type=\"string\">&quot;$stubs/browser&quot; %1</value></values>" > "$command/values.xml"
