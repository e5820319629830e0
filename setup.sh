#!/bin/bash
# Installs what the program and its tests need (Debian's Mono, MariaDB and Xvfb), starts MariaDB,
# and creates the platform database, its user and its tables as src/App.config names them.
set -e
cd "$(dirname "$0")"
if ! command -v mono >/dev/null || ! command -v mariadbd >/dev/null || ! command -v xvfb-run >/dev/null; then
    apt-get update
    DEBIAN_FRONTEND=noninteractive apt-get install -y mono-complete mariadb-server xvfb xauth
fi
service mariadb start
mysql <<'SQL'
CREATE DATABASE IF NOT EXISTS billing_assistant DEFAULT CHARSET utf8mb4;
CREATE USER IF NOT EXISTS 'billing'@'localhost' IDENTIFIED BY 'billing';
GRANT ALL ON billing_assistant.* TO 'billing'@'localhost';
SQL
mysql billing_assistant < src/schema.sql
