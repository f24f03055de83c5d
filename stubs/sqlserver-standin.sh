# SQL Server stand-in: starts MariaDB on 127.0.0.1 with the database and the user sa that the program expects, and writes CDBSettingMiddle.xml under each host base directory given as an argument.
# Each argument is the base directory as the host reports it: the program appends Plugins\PMS\Config to it directly,
# so an exe's directory comes with its final slash and the test host's without one.
set -euo pipefail
DATABASE=IXNOTRO_MiddleTransForm
PASSWORD=IOTransmission-standin

if ! mysqladmin ping --silent >/dev/null 2>&1; then
    service mariadb start >/dev/null
fi
mysql -u root <<SQL
CREATE DATABASE IF NOT EXISTS $DATABASE;
CREATE OR REPLACE USER 'sa'@'127.0.0.1' IDENTIFIED BY '$PASSWORD';
GRANT ALL ON $DATABASE.* TO 'sa'@'127.0.0.1';
SQL

for dir in "$@"; do
    mkdir -p "${dir}Plugins/PMS/Config"
    cat > "${dir}Plugins/PMS/Config/CDBSettingMiddle.xml" <<XML
<?xml version="1.0" encoding="utf-8"?>
<CDBSettingData>
  <DataSource>127.0.0.1</DataSource>
  <InitialCatalog>$DATABASE</InitialCatalog>
  <uid>sa</uid>
  <pwd>$PASSWORD</pwd>
</CDBSettingData>
XML
done
