#!/usr/bin/env bash
# Local DynamoDB-compatible server for the tests and the game: installs dynalite (npm) once, starts it in memory on
# 127.0.0.1:${DYNAMODB_PORT:-4567}, creates the tables neuron-dev and Users (with status-stars-index) and exports the
# setting the game and the tests read: AWS_ENDPOINT_URL_DYNAMODB. Source it (". .ci/dynamodb.sh").
dynalite_dir=${DYNALITE_DIR:-$HOME/.cache/dynalite}
export AWS_ENDPOINT_URL_DYNAMODB=http://127.0.0.1:${DYNAMODB_PORT:-4567}
ddb() {
  curl -s -X POST "$AWS_ENDPOINT_URL_DYNAMODB" -H "X-Amz-Target: DynamoDB_20120810.$1" -H "X-Amz-Date: $(date -u +%Y%m%dT%H%M%SZ)" \
    -H 'Content-Type: application/x-amz-json-1.0' -d "$2" \
    -H 'Authorization: AWS4-HMAC-SHA256 Credential=local/20200101/eu-west-1/dynamodb/aws4_request, SignedHeaders=host, Signature=0'
}
if ! ddb ListTables '{}' | grep -q TableNames; then
  [ -x "$dynalite_dir/node_modules/.bin/dynalite" ] || npm install --prefix "$dynalite_dir" --no-audit --no-fund dynalite@4.0.0 >&2
  nohup "$dynalite_dir/node_modules/.bin/dynalite" --host 127.0.0.1 --port "${DYNAMODB_PORT:-4567}" --createTableMs 0 >/dev/null 2>&1 &
  for _ in $(seq 50); do ddb ListTables '{}' | grep -q TableNames && break; sleep 0.2; done
fi
throughput='"ProvisionedThroughput":{"ReadCapacityUnits":5,"WriteCapacityUnits":5}'
ddb CreateTable '{"TableName":"neuron-dev","AttributeDefinitions":[{"AttributeName":"id","AttributeType":"S"}],
  "KeySchema":[{"AttributeName":"id","KeyType":"HASH"}],'"$throughput"'}' >/dev/null || true
ddb CreateTable '{"TableName":"Users","AttributeDefinitions":[{"AttributeName":"id","AttributeType":"S"},
  {"AttributeName":"status","AttributeType":"S"},{"AttributeName":"stars","AttributeType":"N"}],
  "KeySchema":[{"AttributeName":"id","KeyType":"HASH"}],'"$throughput"',
  "GlobalSecondaryIndexes":[{"IndexName":"status-stars-index","KeySchema":[{"AttributeName":"status","KeyType":"HASH"},
  {"AttributeName":"stars","KeyType":"RANGE"}],"Projection":{"ProjectionType":"ALL"},'"$throughput"'}]}' >/dev/null || true
ddb ListTables '{}' | grep -q '"Users"' || { echo "dynamodb.sh: no local DynamoDB at $AWS_ENDPOINT_URL_DYNAMODB" >&2; return 1 2>/dev/null || exit 1; }
