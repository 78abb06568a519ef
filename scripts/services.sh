#!/usr/bin/env bash
# Starts the local services the server and the tests use, all on 127.0.0.1:
# PostgreSQL (user postgres, password postgres), RabbitMQ, and an SMTP server on port 2525
# that stores what it receives in /tmp/zendevia-mail. Safe to run again.
set -euo pipefail
ver=$(ls /usr/lib/postgresql | sort -n | tail -1)
pg_ctlcluster "$ver" main status >/dev/null 2>&1 || pg_ctlcluster "$ver" main start
for i in $(seq 30); do pg_isready -h 127.0.0.1 -q && break; sleep 1; done
su postgres -c "psql -q -c \"ALTER USER postgres PASSWORD 'postgres'\""
if ! rabbitmqctl -q status >/dev/null 2>&1; then
  (service rabbitmq-server start || rabbitmq-server -detached) >/dev/null 2>&1 || true
  for i in $(seq 60); do rabbitmqctl -q status >/dev/null 2>&1 && break; sleep 1; done
fi
# the queue the server's App.config listens on ("AMPQ"): the server never declares its queues
echo '{"queues":[{"name":"zendevia.receive","vhost":"/","durable":true,"auto_delete":false,"arguments":{}}]}' >/tmp/zendevia-rabbitmq.json
chmod 644 /tmp/zendevia-rabbitmq.json && rabbitmqctl -q import_definitions /tmp/zendevia-rabbitmq.json
if ! (exec 3<>/dev/tcp/127.0.0.1/2525) 2>/dev/null; then
  mkdir -p /tmp/zendevia-mail/tmp /tmp/zendevia-mail/new /tmp/zendevia-mail/cur
  nohup /usr/bin/python3 -m aiosmtpd -n -l 127.0.0.1:2525 -c aiosmtpd.handlers.Mailbox /tmp/zendevia-mail >/tmp/zendevia-smtp.log 2>&1 &
  for i in $(seq 20); do (exec 3<>/dev/tcp/127.0.0.1/2525) 2>/dev/null && break; sleep 0.5; done
fi
echo "services: postgresql, rabbitmq, smtp on 127.0.0.1"
