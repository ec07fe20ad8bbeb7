#!/usr/bin/env bash
# Starts the program against the API stand-in (stubs/VkApiStub) on this machine: builds, starts the
# stand-in on 127.0.0.1:${PORT:-18090} with the groups given as arguments (default: Cats), signs in at
# its authorize address as a browser would, and runs a copy of the program whose settings start with
# the stand-in's address and that sign-in. Its saved settings go to a fresh folder, not the user's.
set -euo pipefail
cd "$(dirname "$0")/.."
port=${PORT:-18090}
api=http://127.0.0.1:$port
[ $# -gt 0 ] || set -- Cats
dotnet build vkUpploader.slnx -v q --nologo >/dev/null

mono stubs/VkApiStub/bin/Debug/net48/VkApiStub.exe "$port" 1 "$@" &
stub=$!
work=$(mktemp -d)
trap 'kill $stub; rm -rf "$work"' EXIT
for _ in $(seq 50); do curl -sf -o /dev/null "$api/blank.html" && break; sleep 0.2; done

location=$(curl -s -o /dev/null -w '%{redirect_url}' \
  "$api/oauth/authorize?client_id=YOUR_CLIENT_ID&scope=photos&redirect_uri=$api/blank.html&display=popup&response_type=token")
value() { sed "s/.*[#&]$1=\([^&]*\).*/\1/" <<<"$location"; }

cp -r vkUpploaderApp/bin/Debug/net48 "$work/app"
sed -i "s|<add key=\"ApiAddress\" value=\"[^\"]*\" />|<add key=\"ApiAddress\" value=\"$api\" />|" "$work/app/vkUpploaderApp.exe.config"
# Mono keeps user settings in $XDG_DATA_HOME/<exe>/<exe>_Url_<SHA-1 of the exe's file:// address>.
exe=$work/app/vkUpploaderApp.exe
settings=$work/data/vkUpploaderApp/vkUpploaderApp.exe_Url_$(printf 'file://%s' "$exe" | sha1sum | cut -c1-40)
mkdir -p "$settings"
cat > "$settings/user.config" <<XML
<?xml version="1.0" encoding="utf-8"?>
<configuration>
  <configSections>
    <sectionGroup name="userSettings" type="System.Configuration.UserSettingsGroup, System, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089">
      <section name="vkUpploaderApp.Properties.Settings" type="System.Configuration.ClientSettingsSection, System, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089" />
    </sectionGroup>
  </configSections>
  <userSettings><vkUpploaderApp.Properties.Settings>
    <setting name="Token" serializeAs="String"><value>$(value access_token)</value></setting>
    <setting name="UserID" serializeAs="String"><value>$(value user_id)</value></setting>
    <setting name="TokenExpires" serializeAs="String"><value>$(date +%Y-%m-%dT%H:%M:%S -d '+1 day')</value></setting>
  </vkUpploaderApp.Properties.Settings></userSettings>
</configuration>
XML

XDG_DATA_HOME=$work/data mono "$exe"
