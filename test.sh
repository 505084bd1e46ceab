#!/bin/bash
# Only A (M6) and B (M5) get a notice.
service postgresql start
su postgres -c 'createuser -s root'
dropdb --if-exists crm; createdb crm; psql -q crm <<'SQL'
CREATE TABLE DV_VisitStage (Id, Name) AS VALUES (1,'M6'),(2,'M5'),(3,'M3');
CREATE TABLE OR_Person (Id, PsnNum) AS VALUES (1,'u1');
CREATE TABLE CUS_Customer (Id, CompanyName, visitStage) AS VALUES (1,'A',1),(2,'B',2),(3,'C',3);
CREATE TABLE DV_DayVisitRecord (Id, VisitCustomerId, IdCreater, VisitTime, PredictOrderDate) AS VALUES
(1,3,9,now(),now()),(2,1,1,now(),now()),(3,2,1,now(),now()),(4,1,1,now(),NULL),(5,2,1,now(),current_date-1);
SQL
python3 stubs/dingtalk.py 8765 > /tmp/dd &
sleep 1
DB="Host=/run/postgresql;Database=crm" DD_URL=http://localhost:8765 dotnet run
kill $!
cat /tmp/dd
[ "$(grep -o '【.】' /tmp/dd | tr -d '\n')" = "【A】【B】" ]
