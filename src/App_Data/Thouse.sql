create table if not exists Thouse (id serial primary key,
  userName varchar, propertyUser varchar, propertyNo varchar, HouseAddr varchar, buildArea varchar, buildYear varchar,
  buildCount varchar, userKind varchar, buildUnitPrice varchar, buildCountPrice varchar, evaluateUser varchar, evaluateDate varchar);
