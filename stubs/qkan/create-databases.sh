#!/bin/bash
# 給管鳥データベースの代替（スタブ）を、このマシンの Firebird サーバに作り直す。
# Ver.8（現行）と Ver.7（旧）のデータベースを、前回のものを削除してから作り、
# それぞれの隣に、給管鳥の設定ファイル property.xml（設定画面の「設定ファイル読込」で読める形式）を書く。
set -euo pipefail
here=$(cd "$(dirname "$0")" && pwd)
data=${QKAN_STUB_DATA:-/var/lib/firebird/3.0/data/qkan-stub}
host=localhost
user=SYSDBA
password=masterkey

mkdir -p "$data"
chown firebird:firebird "$data"
for version in 8 7; do
    dir=$data/qkan$version
    db=$dir/QKAN.FDB
    mkdir -p "$dir"
    chown firebird:firebird "$dir"
    if [ -e "$db" ]; then
        echo "DROP DATABASE;" | isql-fb -q -user $user -password $password "$host:$db"
    fi
    { echo "CREATE DATABASE '$host:$db' USER '$user' PASSWORD '$password' DEFAULT CHARACTER SET SJIS_0208;"
      cat "$here/qkan-common.sql" "$here/qkan$version.sql"; } | isql-fb -q -bail -ch UTF8
    cat > "$dir/property.xml" <<XML
<?xml version="1.0" encoding="UTF-8" standalone="no"?>
<doc>
  <properties id="DBConfig">
    <property id="Server">$host</property>
    <property id="Port">3050</property>
    <property id="Path">$db</property>
    <property id="UserName">$user</property>
    <property id="Password">$password</property>
    <property id="Encoding">SJIS_0208</property>
  </properties>
</doc>
XML
    echo "給管鳥Ver.$version (stub): $db, $dir/property.xml"
done
