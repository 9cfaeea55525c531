#!/usr/bin/env bash
# Starts MariaDB (standing for MySQL) on 127.0.0.1:3306 with lower_case_table_names=1;
# root may log in over TCP with the password "root". Idempotent.
# The server runs from a hard link named mysqld-nt: the programs wait for a process of that name
# (Mono reads the name from /proc/<pid>/exe, so a symbolic link would not do).
set -e
if mysqladmin --protocol=tcp -h127.0.0.1 -uroot -proot ping >/dev/null 2>&1 && pgrep -x mysqld-nt >/dev/null; then exit 0; fi
# A server started under another name (the package's own service) is stopped first.
mysqladmin -uroot shutdown >/dev/null 2>&1 || mysqladmin --protocol=tcp -h127.0.0.1 -uroot -proot shutdown >/dev/null 2>&1 || true
for i in $(seq 1 30); do pgrep -x 'mariadbd|mysqld' >/dev/null || break; sleep 1; done
cat > /etc/mysql/mariadb.conf.d/60-dfs.cnf <<'CNF'
[mysqld]
bind-address = 127.0.0.1
lower_case_table_names = 1
max_allowed_packet = 64M
sql_mode = NO_ENGINE_SUBSTITUTION
CNF
if [ ! -f /var/lib/mysql/.dfs_lctn ]; then
  # lower_case_table_names can only be set on a fresh data directory
  rm -rf /var/lib/mysql/*
  mariadb-install-db --user=mysql --datadir=/var/lib/mysql >/dev/null
  touch /var/lib/mysql/.dfs_lctn
fi
mkdir -p /run/mysqld && chown mysql:mysql /run/mysqld
[ -e /usr/sbin/mysqld-nt ] || ln "$(readlink -f /usr/sbin/mariadbd)" /usr/sbin/mysqld-nt
(/usr/sbin/mysqld-nt --user=mysql >/var/log/mysqld-nt.log 2>&1 &)
for i in $(seq 1 60); do mysqladmin ping >/dev/null 2>&1 && break; sleep 1; done
mysql -uroot -e "ALTER USER 'root'@'localhost' IDENTIFIED VIA mysql_native_password USING PASSWORD('root') OR unix_socket; CREATE USER IF NOT EXISTS 'root'@'127.0.0.1' IDENTIFIED BY 'root'; GRANT ALL ON *.* TO 'root'@'127.0.0.1' WITH GRANT OPTION; FLUSH PRIVILEGES;"
mysqladmin --protocol=tcp -h127.0.0.1 -uroot -proot ping
