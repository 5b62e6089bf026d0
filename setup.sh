#!/bin/bash
# 実行・テストの準備：Mono・Xvfb・Firebird 3 サーバがなければインストールし、Firebird を起動して、
# SYSDBA のパスワードをプログラムの既定値 masterkey にし、給管鳥データベースの代替（stubs/qkan）を作り直す。
# 何度実行してもよい。
set -euo pipefail
cd "$(dirname "$0")"

if ! command -v mono >/dev/null || ! command -v xvfb-run >/dev/null || ! command -v isql-fb >/dev/null \
    || ! dpkg -s firebird3.0-server >/dev/null 2>&1; then
    apt-get update
    DEBIAN_FRONTEND=noninteractive apt-get install -y mono-devel xvfb firebird3.0-server firebird3.0-utils
fi

listening() { (exec 3<>/dev/tcp/localhost/3050) 2>/dev/null; }
if ! listening; then
    /etc/init.d/firebird3.0 start
    for i in $(seq 30); do listening && break; sleep 1; done
fi

scratch=/tmp/qk8seikyu4-scratch.fdb
rm -f "$scratch"
if ! echo "CREATE DATABASE 'localhost:$scratch' USER 'SYSDBA' PASSWORD 'masterkey'; DROP DATABASE;" \
        | isql-fb -q -bail >/dev/null 2>&1; then
    rm -f "$scratch"
    generated=$(sed -n 's/^ISC_PASSWORD="\{0,1\}\([^"]*\)"\{0,1\}$/\1/p' /etc/firebird/3.0/SYSDBA.password)
    echo "CREATE DATABASE 'localhost:$scratch' USER 'SYSDBA' PASSWORD '$generated'; ALTER USER SYSDBA PASSWORD 'masterkey'; COMMIT; DROP DATABASE;" \
        | isql-fb -q -bail
fi

bash stubs/qkan/create-databases.sh
